/*
 * Server list sources: RELEASE is 0 and DEVELOPMENT is 1.
 */
namespace rot.network.Http.Protocol.SKA.SANMGR
{
    public enum ServerListSource
    {
        RELEASE,
        DEVELOPMENT
    }
}
