/*
 * Serializer contract: deserialize bytes into a T, or serialize an object to a string or to a
 * path.
 */
namespace drataTo.Utils.Core
{
    public interface ISerialization
    {
        T Deserialize<T>(byte[] bytes);
        void Serialize(object value, string paths);
        string Serialize(object value);
    }
}
