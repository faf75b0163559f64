/*
 * Computes how many keys a player has from the time keys are fully recovered, and keeps a cached
 * arena key count on the client.
 */
using System;
using core.drataTo.Network;
using LitJson2;
using Sfs2X.Entities.Data;

namespace rot.net
{
    public class KeyData : BaseRec
    {
        public int bonusKey;
        public string fullyRecoveredTime;
        public int interval;
        public int maxKey;
        /// <summary>
        /// -10 marks the cache as not yet computed.
        /// </summary>
        private int ArenaKeyDuringClient = -10;

        public KeyData()
        {
        }
		
        public KeyData(ISFSObject data) : base(data)
        {
            bonusKey = data.GetInt("bonusKey");
            fullyRecoveredTime = data.GetUtfString("fullyRecoveredTime");
            interval = data.GetInt("interval");
            maxKey = data.GetInt("maxKey");
        }
		
        /// <summary>
        /// CurrentKeyNow is called first so the cache is filled before the increment is applied.
        /// </summary>
        public void AddSecondArenaKey(int number)
        {
            CurrentKeyNow();
            ArenaKeyDuringClient += number;
        }
        /// <summary>
        /// Computes the count once from config entries at index 4, not from the maxKey and interval
        /// fields. The fraction is dropped by the int cast, and later calls return the cached value
        /// however much time passes.
        /// </summary>
        public float CurrentKeyNow()
        {
            var constantConfig = drataTo.Utils.Core.Service.Get<ConfigManager>().GetConstantConfig();
            if (ArenaKeyDuringClient == -10)
                ArenaKeyDuringClient = (int)CurrentKey(Utils.UtcNowInSeconds(),
                       (long)constantConfig.keyLimit[4], (int)constantConfig.newKeyGenerateTime[4]);
            return ArenaKeyDuringClient;
        }
        /// <summary>
        /// With capacity 5, interval 600 and 1,500 seconds remaining: ceil(2.5) is 3 keys still
        /// regenerating, which leaves 2. Progress is (600 - 1500 % 600) / 600 = 0.5, giving 2.5 +
        /// bonusKey. At or past the recovery time, the result is capacity plus bonusKey.
        /// </summary>
        public float CurrentKey(long utcNow, long keyCapacity, long intervalInSeconds)
        {
            long fullyRecoveredTimeLong = long.Parse(fullyRecoveredTime);
            long remainingTill = fullyRecoveredTimeLong - utcNow;
            long capacity = keyCapacity;
            long generatedCount = (long)Math.Max(Math.Ceiling((float)remainingTill / intervalInSeconds), 0);
            long currentKey = capacity - generatedCount;
            float currentKeyProgress =
                (intervalInSeconds - Math.Max((float)remainingTill, 0f) % intervalInSeconds) / intervalInSeconds % 1;
            float result = currentKey + currentKeyProgress;
            return result + bonusKey;
        }
    };

    public class ArenaKeyData
    {
        public int currentKey;

        public ArenaKeyData()
        {
        }

        public float CurrentKey()
        {
            return currentKey;
        }
    }

    public class MineAttackKeyData : KeyData
    {
        public int receivedKeyCount;

        public MineAttackKeyData()
        {
        }
    }
}
