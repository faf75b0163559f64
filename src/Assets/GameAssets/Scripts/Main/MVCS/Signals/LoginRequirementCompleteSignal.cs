/*
 * A payload-less StrangeIoC signal declared in the global namespace, so it needs no namespace
 * import.
 */
using strange.extensions.signal.impl;
public class LoginRequirementCompleteSignal : Signal {
    
}
