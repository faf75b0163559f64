/*
 * Formation entry: a config id and enhance level.
 */
namespace rot.net {
	public class Formation {
		public int configId;
		public int enhanceLevel;
		public Formation ()
		{
		}
	}
}
