namespace drataTo.Logger
{
	// The logger under the name some scripts alias: the same as drataTo.Utils.Diagnostics.Logger.
	public class Logger : global::drataTo.Utils.Diagnostics.Logger
	{
	}
}
