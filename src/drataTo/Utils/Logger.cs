namespace drataTo.Utils
{
	// The logger under the name some scripts alias: the same as drataTo.Utils.Diagnostics.Logger.
	public class Logger : Diagnostics.Logger
	{
	}
}
