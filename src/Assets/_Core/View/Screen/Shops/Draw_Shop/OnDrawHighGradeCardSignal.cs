/*
 * Declares a payload-free signal in the rot.main.shopsignals namespace.
 */
using strange.extensions.signal.impl;

namespace rot.main.shopsignals
{
    public class OnDrawHighGradeCardSignal : Signal{}
}
