/*
 * Registered holder for the mystic chest rewards and the scene numbers they can appear in; setters
 * store the arrays as given and getters return them unchanged.
 */
using rot.net.model;
using drataTo.Utils.Core;

namespace rot.main.datamanager
{
    public class MysticChestDataManager
    {

        ItemInfo[] chestRewards;
        int[] spawnScenes;

        public MysticChestDataManager()
        {
            Reset();
            Service.Set<MysticChestDataManager>(this);
        }

        /// <summary>
        /// Uses empty arrays rather than null, so the getters can be looped over before any setter
        /// runs; the constructor calls this before registering.
        /// </summary>
        public void Reset()
        {
            chestRewards = new ItemInfo[0];
            spawnScenes = new int[0];
        }

        public void SetChests(ItemInfo[] rewards)
        {
            chestRewards = rewards;
        }

        public ItemInfo[] GetChests()
        {
            return chestRewards;
        }

        public void SetSpawnScenes(int[] scenes)
        {
            spawnScenes = scenes;
        }

        public int[] GetSpawnScenes()
        {
            return spawnScenes;
        }
    }
}
