/*
 * A StrangeIoC signal whose dispatch passes two callbacks to listeners: first a plain Action, then
 * an Action taking a string.
 */
using System;
using strange.extensions.signal.impl;

namespace rot.main.signals {
    public class InitGameConstantConfigSignal : Signal<Action, Action<string>> {
        
    }
}
