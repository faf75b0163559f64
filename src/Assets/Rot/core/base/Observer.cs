namespace rot.core.base_logic
{
    public interface Observer<T>
    {
        void UpdateObserver(T subcriber, int type);
    }

}
