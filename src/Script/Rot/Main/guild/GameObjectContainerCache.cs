/*
 * Registers its own game object with GuildUtils under its container type when it wakes.
 */
using UnityEngine;

namespace rot.main.guild
{
    public class GameObjectContainerCache : MonoBehaviour
    {
        public GameObjectContainerType containerType;

        void Awake()
        {
            GuildUtils.SaveGuildHomeTown3dObjectContainer(containerType, gameObject);
        }
    }
}
