// Stand-in for the external data service that MainContext binds among its outside services; the game calls none of its members.
public class DataService
{
}
