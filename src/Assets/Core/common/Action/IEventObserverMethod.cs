/// <summary>
/// Declares a single callback, Execute, which takes any object as its argument.
/// </summary>
public interface IEventObserverMethod
{
    void Execute(object o);
}
