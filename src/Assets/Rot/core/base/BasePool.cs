/*
 * Declares a pool contract with one parameterless deinit method.
 */
namespace rot.core.base_logic.pool
{
    public interface IPool
    {
        void deinit();
    }
}
