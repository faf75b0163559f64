/*
 * Contract that turns one byte array into another processed byte array.
 */
using System.Security.Cryptography;

namespace rot.core.base_logic
{
    public interface IBaseCryptoProcessing
    {
        byte[] processData(byte[] dataBeProcessed);
    }


}
