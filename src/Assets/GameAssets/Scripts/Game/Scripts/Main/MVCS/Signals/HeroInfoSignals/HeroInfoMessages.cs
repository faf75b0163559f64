/*
 * Declares one StrangeIoC signal type whose dispatch passes a single HeroInfoTabType value to each
 * listener.
 */
using UnityEngine;
using strange.extensions.signal.impl;

namespace rot.main.signals
{
    public class ChangeHeroInfoTabSignal:Signal<HeroInfoTabType>
    {
    }
}
