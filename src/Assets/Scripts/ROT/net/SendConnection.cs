/*
 * Single-method contract for an object that sends a connection.
 */
namespace rot.net {
    public interface SendConnection {
        void sendConnection();
    }
}
