/*
 * Signal carrying two callbacks: the first takes a LoginType list, the second a string.
 */
using rot.main.login;
using strange.extensions.signal.impl;
using System;
using System.Collections.Generic;

namespace rot.main.signals
{
    public class SendCheckUserLoginTypeSignal : Signal<Action<List<LoginType>>, Action<string>>
    {
    }
}
