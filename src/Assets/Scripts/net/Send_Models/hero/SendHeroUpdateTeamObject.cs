/// <summary>
/// Holds a team update's hero ids and team number together with callbacks for the reply. Response
/// hands the error string to every subscriber and then clears them.
/// </summary>
public class SendHeroUpdateTeamObject
{
    public int[] collectedHeroIds;
    public int teamToUpdate;

    public delegate void OnUpdateTeamDelegate(string error);

    public event OnUpdateTeamDelegate On_UpdateTeamDelegate;

    public SendHeroUpdateTeamObject(int[] collectedHeroIds, int teamtoUpdate, OnUpdateTeamDelegate onUpdateTeamDelegate = null)
    {
        this.collectedHeroIds = collectedHeroIds;
        this.teamToUpdate = teamtoUpdate;
        // The empty Defaut handler keeps the event non-null, so Response can invoke it even when
        // no callback was given.
        this.On_UpdateTeamDelegate += new OnUpdateTeamDelegate(Defaut);
        if (onUpdateTeamDelegate != null)
        {
            this.On_UpdateTeamDelegate += onUpdateTeamDelegate;
        }
    }

    private void Defaut(string error)
    {
    
    }

    public void Response(string error)
    {
        On_UpdateTeamDelegate(error);
        // Subscribers are cleared after the call, so each callback receives at most one reply.
        On_UpdateTeamDelegate = null;
    }



}
