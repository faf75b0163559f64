/*
 * Declares eleven loading-flow signals: five payload-free completion signals, four carrying a
 * string, one carrying a float, and one carrying a string plus a bool.
 */
using strange.extensions.signal.impl;

namespace rot.main.signals
{
	public class OpenLoadingScreenSignal : Signal<string>
	{
	}
	
	public class LoadLevelCompletedSignal : Signal
    {
	}

    /// <summary>
    /// The signal type itself places no bounds on the float it carries.
    /// </summary>
    public class LoadLevelUpdateProgressSignal : Signal<float>
    {
	}
	
	public class LoadLevelAssetNameSignal : Signal<string>
	{
	}
	
	public class OpenWorldmapByLoadingSignal : Signal<string>
	{
	}
	
	public class FinishSaveStartPvpDataSignal : Signal<string>
	{
	}
	
	public class UpdateLoadingProgressCompletedSignal : Signal
	{
		
	}
	
	public class RetainSequenceByLoadModelSignal : Signal<string, bool>
	{
	}
	
	public class FinishLoadWorldMapSignal : Signal{}
	
	public class FinishLoadSceneMainSinal : Signal{}
	
	public class FinishLoadSceneVisitSignal : Signal{}
}
