/*
 * Holds two counters for defense mode: entries remaining and defense points.
 */
namespace Assets.Scripts.net.model.userdata
{
    public class DefenseModeData
    {
        public int remainingEnterCount;
        public int defensePoint;

        public DefenseModeData()
        {
        }
    }
}
