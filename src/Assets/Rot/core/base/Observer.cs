/// <summary>
/// Observer contract: UpdateObserver receives a T value and an int type, the same kind of int type
/// Observable&lt;T&gt; uses.
/// </summary>
public interface Observer<T>
{
    void UpdateObserver(T subcriber, int type);
}
