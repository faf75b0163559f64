/*
 * Runs a countdown on simulation ticks: PostConstruct registers the listener with SimTimeEngine,
 * ChangeTeam records the team and restarts the countdown at DELAY_SEND, and OnSimTime subtracts
 * each tick's dt while time is positive.
 */
using rot.command.request;
using drataTo.Utils.Scheduling;
using drataTo.Utils.Core;

public class ChangeDungeonTeamListener : ISimTimeObserver
{

    const float DELAY_SEND = 5;

    float time;

    int teamID;

    bool isWaitSend;

    public ChangeDungeonTeamListener()
    {

    }

    [PostConstruct]
    public void PostConstruct()
    {
        Service.Get<SimTimeEngine>().RegisterSimTimeObserver(this);
    }

    public void ChangeTeam(int teamID)
    {
        this.teamID = teamID;
        this.time = DELAY_SEND;
    }

    public void OnSimTime(uint dt)
    {
        if (this.time > 0)
        {
            // Example: after ChangeTeam, ticks of 3 and 3 leave 2 and then -1, and later ticks no
            // longer change time.
            this.time -= dt;
            if (this.time <= 0)
            {
            }
        }
    }
}
