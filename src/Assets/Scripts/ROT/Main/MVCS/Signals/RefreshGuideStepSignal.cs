using UnityEngine;
using strange.extensions.signal.impl;
// for Signal<> classes
public class ResetGameStaticDataSignal : Signal { }
