/*
 * A StrangeIoC signal in the global namespace whose Dispatch takes no arguments.
 */
using strange.extensions.signal.impl;
public class FinishDownloadConfigSignal : Signal {

}
