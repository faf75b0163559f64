// Bound by MainContext as a cross-context singleton; no part of the game calls a member of it.
public class DelaySendSelectTeamManager
{
}
