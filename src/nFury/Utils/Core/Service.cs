namespace nFury.Utils.Core
{
	// The same locator under the name the battle code uses: it shares drataTo's instances.
	public class Service : drataTo.Utils.Core.Service
	{
	}
}
