namespace Core
{
	// Core.Service, as the files that import drataTo.Utils write it: it shares drataTo's instances.
	public class Service : drataTo.Utils.Core.Service
	{
	}
}
