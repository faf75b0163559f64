/*
 * Contract that maps one input string to a processed output string.
 */
namespace rot.core.base_logic
{
    public interface IBaseChecksumProcessing
    {
        string processData(string dataBeProcessed);
    }
}
