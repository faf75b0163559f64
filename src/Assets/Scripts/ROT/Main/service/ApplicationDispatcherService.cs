// Stand-in for the external application-event service that MainContext binds among its outside services; the game calls none of its members.
public class ApplicationDispatcherService
{
}
