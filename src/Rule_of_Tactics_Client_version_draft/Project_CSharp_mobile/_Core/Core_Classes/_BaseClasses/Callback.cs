/*
 * Single-method callback taking an ActionType plus any number of extra objects.
 */
using rot.utils;

namespace rot.utils
{
	public interface ICallback
	{
        void Callback(ActionType action, params object[] cookie);
	}
}
