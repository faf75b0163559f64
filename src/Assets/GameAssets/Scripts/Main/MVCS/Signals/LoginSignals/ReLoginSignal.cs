/*
 * A payload-less StrangeIoC signal; the explicit empty constructor behaves like the default one
 * and still runs the base Signal constructor.
 */
using strange.extensions.signal.impl;

public class ReLoginSignal : Signal {
    public ReLoginSignal() {
    }
}
