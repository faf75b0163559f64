/*
 * Free key state: freeKeyId starts at -1 through EMPTY, and receivedKeys is left null by the
 * constructor.
 */
namespace rot.net
{
    public class FreeKeyData
    {
        private const int EMPTY = -1;
        public int freeKeyId = EMPTY;
        public int[] receivedKeys ;

        public FreeKeyData()
        {
        }
    }
}
