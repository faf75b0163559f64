// Stand-in for the Unity Analytics tracker that MainContext binds beside GA: nothing in the game calls it, and no data leaves the machine.
public class UA
{
}
