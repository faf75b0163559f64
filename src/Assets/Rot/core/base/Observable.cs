/// <summary>
/// Subject contract: observers register under an int type, RemoveObserver takes only the observer,
/// and NotifyObservers takes a type.
/// </summary>
public interface Observable<T>
{
    void AddObserver(Observer<T> observer, int type);

    void RemoveObserver(Observer<T> observer);

    void NotifyObservers(int type);
}
