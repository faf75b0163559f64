/*
 * Holds a guild's state, read from an ISFSObject and then edited on the client by the methods
 * below. Coin, HP, damage and timestamp values arrive as UTF strings. Properties parse them to
 * long on every read, and setters and mutators write them back as strings. Each nested type has a
 * parameterless constructor for objects built locally and an ISFSObject constructor that reads
 * fixed keys. Arrays grow by copying into a List and back, so a reference to the old array goes
 * stale after an add. Lookups are linear scans that return the first match or null.
 */
using System;
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using UnityEngine;

namespace Assets.Scripts.net.model.userdata
{
    /// <summary>
    /// Guild data on top of MinimalGuild, whose ISFSObject constructor runs before this one reads
    /// its own keys.
    /// </summary>
    public class BaseGuild : MinimalGuild
    {
        public int level;
        public string coin;
        public string totalDonatedCoinOfDay;
        public string lastTimeOfCoinDonationInSeconds;
        public CoinDonor[] coinDonors;
        public CheckInDay[] checkInDays;
        public HeroPaper[] heroPapers;
        public BaseActionLog[] primaryActionLogsContainer;
        public World[] worlds;
        public ConqueredBoss[] conqueredBosses;

        public BaseGuild()
        {
        }

        /// <summary>
        /// Every array key read here must be present in the object. Each target array is sized to
        /// the server array's Count and then filled element by element from the nested objects, so
        /// element order matches the server's order.
        /// </summary>
        public BaseGuild(ISFSObject obj) : base(obj)
        {
            var guildMembers = obj.GetSFSArray("guildMembers");
            level = obj.GetInt("level");
            coin = obj.GetUtfString("coin");
            totalDonatedCoinOfDay = obj.GetUtfString("totalDonatedCoinOfDay");
            lastTimeOfCoinDonationInSeconds = obj.GetUtfString("lastTimeOfCoinDonationInSeconds");

            var coinDonorsObj = obj.GetSFSArray("coinDonors");
            coinDonors = new CoinDonor[coinDonorsObj.Count];
            for (int i = 0; i < coinDonorsObj.Count; i++)
            {
                coinDonors[i] = new CoinDonor(coinDonorsObj.GetSFSObject(i));
            }

            var checkInDaysObj = obj.GetSFSArray("checkInDays");
            checkInDays = new CheckInDay[checkInDaysObj.Count];
            for (int i = 0; i < checkInDaysObj.Count; i++)
            {
                checkInDays[i] = new CheckInDay(checkInDaysObj.GetSFSObject(i));
            }

            var heroPapersObj = obj.GetSFSArray("heroPapers");
            heroPapers = new HeroPaper[heroPapersObj.Count];
            for (int i = 0; i < heroPapersObj.Count; i++)
            {
                heroPapers[i] = new HeroPaper(heroPapersObj.GetSFSObject(i));
            }

            var primaryActionLogsContainerObj = obj.GetSFSArray("primaryActionLogsContainer");
            primaryActionLogsContainer = new BaseActionLog[primaryActionLogsContainerObj.Count];
            for (int i = 0; i < primaryActionLogsContainerObj.Count; i++)
            {
                primaryActionLogsContainer[i] = new BaseActionLog(primaryActionLogsContainerObj.GetSFSObject(i));
            }

            var worldsObj = obj.GetSFSArray("worlds");
            worlds = new World[worldsObj.Count];
            for (int i = 0; i < worldsObj.Count; i++)
            {
                worlds[i] = new World(worldsObj.GetSFSObject(i));
            }

            var conqueredBossesObj = obj.GetSFSArray("conqueredBosses");
            conqueredBosses = new ConqueredBoss[conqueredBossesObj.Count];
            for (int i = 0; i < conqueredBossesObj.Count; i++)
            {
                conqueredBosses[i] = new ConqueredBoss(conqueredBossesObj.GetSFSObject(i));
            }
        }

        /// <summary>
        /// Parsed again on each access. long.Parse throws if the string is null or not a number,
        /// which is the case for an instance built with the parameterless constructor.
        /// </summary>
        public long LastTimeOfCoinDonationInSeconds
        {
            get { return long.Parse(lastTimeOfCoinDonationInSeconds); }
        }

        public long TotalDonatedCoinOfDay
        {
            get { return long.Parse(totalDonatedCoinOfDay); }
        }

        /// <summary>
        /// Getter parses the coin string. The setter clamps negative values to zero before storing,
        /// so with coin "20", gc -= 30 stores "0", not "-10".
        /// </summary>
        public long gc
        {
            get { return long.Parse(coin); }
            set
            {
                if (value < 0)
                {
                    value = 0;
                }
                coin = value.ToString();
            }
        }

        /// <summary>
        /// Replaces the first entry with an equal firstMomentOfDayInSeconds string, or appends
        /// checkIn when none matches. The match is by string, so "100" and "0100" count as
        /// different days.
        /// </summary>
        public void UpdateCurrentCheckInDay(CheckInDay checkIn)
        {
            bool found = false;
            for (int i = 0; i < checkInDays.Length; i++)
            {
                if (checkInDays[i].firstMomentOfDayInSeconds == checkIn.firstMomentOfDayInSeconds)
                {
                    checkInDays[i] = checkIn;
                    found = true;
                    break;
                }
            }

            if (!found)
            {
                List<CheckInDay> list = new List<CheckInDay>(checkInDays);
                list.Add(checkIn);
                checkInDays = list.ToArray();
            }
        }

        /// <summary>
        /// Compares whole days since Utils.epoch by truncating TotalDays. A check-in at
        /// 1,641,600,100 seconds is day 19,000, and a current time 12 hours later is also day
        /// 19,000, so they match. Each CheckInDay's FirstMomentOfDay is parsed, so every entry
        /// needs a numeric string.
        /// </summary>
        public CheckInDay GetToDayCheckInData()
        {
            for (int i = 0; i < checkInDays.Length; i++)
            {
                CheckInDay day = checkInDays[i];
                DateTime dayDate = Utils.epoch.AddSeconds(day.FirstMomentOfDay);
                TimeSpan dayOfCheckInTimeSpan = dayDate - Utils.epoch;
                TimeSpan currentTimeTimeSpan = RotTime.GetCurrentTime() - Utils.epoch;
                if ((int) dayOfCheckInTimeSpan.TotalDays == (int) currentTimeTimeSpan.TotalDays)
                {
                    return day;
                }
            }
            // The fallback has null fields. Its CheckIn() returns 0, but reading FirstMomentOfDay
            // on it throws.
            return new CheckInDay();
        }

        /// <summary>
        /// Uses the same day numbering as GetToDayCheckInData. Both sides are ints, so the range
        /// test means a difference of exactly one day: current day 19,001 matches a check-in on day
        /// 19,000.
        /// </summary>
        public CheckInDay GetYesterdayCheckInData()
        {
            for (int i = 0; i < checkInDays.Length; i++)
            {
                CheckInDay day = checkInDays[i];
                DateTime dayDate = Utils.epoch.AddSeconds(day.FirstMomentOfDay);
                TimeSpan dayOfCheckInTimeSpan = dayDate - Utils.epoch;
                TimeSpan currentTimeTimeSpan = RotTime.GetCurrentTime() - Utils.epoch;
                int dayDifference = (int) currentTimeTimeSpan.TotalDays - (int) dayOfCheckInTimeSpan.TotalDays;
                if (dayDifference >= 1 && dayDifference < 2)
                {
                    return day;
                }
            }
            return new CheckInDay();
        }
        /// <summary>
        /// Appends without checking for an existing paper with the same id.
        /// </summary>
        public void AddHeroPaper(HeroPaper hero)
        {
            List<HeroPaper> heroLst = new List<HeroPaper>(heroPapers);
            heroLst.Add(hero);
            heroPapers = heroLst.ToArray();
        }

        /// <summary>
        /// Works on a copy, so the index found in heroPapers is also valid in heroLst. Only the
        /// first paper with a matching id is removed. With no match, the contents stay the same but
        /// heroPapers becomes a new array.
        /// </summary>
        public void RemoveHeroPaper(string id)
        {
            List<HeroPaper> heroLst = new List<HeroPaper>(heroPapers);
            for (int i = 0; i < heroPapers.Length; i++)
            {
                if (heroPapers[i].id.Equals(id))
                {
                    heroLst.RemoveAt(i);
                    break;
                }
            }
            heroPapers = heroLst.ToArray();
        }

        /// <summary>
        /// Every paper needs a non-null id, because Equals is called on the stored id.
        /// </summary>
        public HeroPaper GetHeroPaper(string paperId)
        {
            for (int i = 0; i < heroPapers.Length; i++)
            {
                if (heroPapers[i].id.Equals(paperId))
                {
                    return heroPapers[i];
                }
            }
            return null;
        }

        /// <summary>
        /// String == compares by value and tolerates null ids on either side.
        /// </summary>
        public CoinDonor GetCoinDonor(string userId)
        {
            for (int i = 0; i < coinDonors.Length; i++)
            {
                if (coinDonors[i].userId == userId)
                {
                    return coinDonors[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Adds the donation to the donor's running total as a string. With an existing "150" and
        /// coinDonor 50 the total becomes "200"; a new donor starts at "50". Neither coin nor
        /// totalDonatedCoinOfDay changes here.
        /// </summary>
        public void UpdateCoinDonor(string userId, int coinDonor)
        {
            CoinDonor cd = GetCoinDonor(userId);
            UnityEngine.DLog.Log("DonateL :" + userId + " " + coinDonor + "  " + (cd == null));
            if (cd == null)
            {
                CoinDonor newCoinDonor = new CoinDonor();
                newCoinDonor.userId = userId;
                newCoinDonor.donatedCoinSoFar = coinDonor.ToString();
                List<CoinDonor> lst = new List<CoinDonor>(coinDonors);
                lst.Add(newCoinDonor);
                coinDonors = lst.ToArray();
            }
            else
            {
                cd.donatedCoinSoFar = (cd.DonatedCoinSoFar + coinDonor).ToString();
            }
        }

        /// <summary>
        /// New logs go at the end, after those from the server.
        /// </summary>
        public void AddLog(BaseActionLog log)
        {
            List<BaseActionLog> lst = new List<BaseActionLog>(primaryActionLogsContainer);
            lst.Add(log);
            primaryActionLogsContainer = lst.ToArray();
        }

        public World GetWorld(int worldId)
        {
            for (int i = 0; i < worlds.Length; i++)
            {
                if (worlds[i].configId == worldId)
                {
                    return worlds[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Replaces the first world with the same configId. If none matches, nothing changes;
        /// AddWorld is the path for a new world.
        /// </summary>
        public void SetWorld(World w)
        {
            for (int i = 0; i < worlds.Length; i++)
            {
                if (worlds[i].configId == w.configId)
                {
                    worlds[i] = w;
                    break;
                }
            }
        }

        /// <summary>
        /// Appends without checking for a world with the same configId. GetWorld and SetWorld only
        /// reach the first one.
        /// </summary>
        public void AddWorld(World w)
        {
            List<World> lst = new List<World>(worlds);
            lst.Add(w);
            worlds = lst.ToArray();
        }
    }

    /// <summary>
    /// checkInOfDay comes from the server as is. CheckIn() instead counts the entries in
    /// checkedInUsers.
    /// </summary>
    public class CheckInDay
    {
        public string firstMomentOfDayInSeconds;
        public int checkInOfDay;
        public string[] checkedInUsers;

        public CheckInDay()
        {
        }

        public CheckInDay(ISFSObject obj)
        {
            firstMomentOfDayInSeconds = obj.GetUtfString("firstMomentOfDayInSeconds");
            checkInOfDay = obj.GetInt("checkInOfDay");
            checkedInUsers = obj.GetUtfStringArray("checkedInUsers");
        }

        public long FirstMomentOfDay
        {
            get { return long.Parse(firstMomentOfDayInSeconds); }
        }

        /// <summary>
        /// Returns 0 for a locally built day whose checkedInUsers is still null.
        /// </summary>
        public int CheckIn()
        {
            return checkedInUsers == null ? 0 : checkedInUsers.Length;
        }

        /// <summary>
        /// Starts a new list when checkedInUsers is null. The same user id can be added more than
        /// once.
        /// </summary>
        public void AddUserCheckIn(string userId)
        {
            List<string> lst = checkedInUsers == null ? new List<string>() : new List<string>(checkedInUsers);
            lst.Add(userId);
            checkedInUsers = lst.ToArray();
        }
    }

    public class HeroPaper
    {
        public string id;
        public string ownerId;
        public string registrationTimeInSeconds;
        public int hiringCount;
        public Hero hero;

        public HeroPaper()
        {
        }

        public HeroPaper(ISFSObject obj)
        {
            id = obj.GetUtfString("id");
            ownerId = obj.GetUtfString("ownerId");
            registrationTimeInSeconds = obj.GetUtfString("registrationTimeInSeconds");
            hiringCount = obj.GetInt("hiringCount");
            // The nested "hero" object must be present for the Hero constructor to read.
            hero = new Hero(obj.GetSFSObject("hero"));
        }

        /// <summary>
        /// Increments by one unless a count is given. A negative count lowers the total.
        /// </summary>
        public void AddHiringCount(int count = 1)
        {
            hiringCount += count;
        }
    }

    public class Hero
    {
        public int configId;
        public int upgradeLevel;
        public int level;

        public Hero()
        {
        }

        public Hero(ISFSObject obj)
        {
            configId = obj.GetInt("configId");
            upgradeLevel = obj.GetInt("upgradeLevel");
            level = obj.GetInt("level");
        }
    }

    public class Equipment
    {
        public int configId;
        public CollectType type;
        public int enhanceLevel;
        public int slotIndex;

        public Equipment()
        {
        }

        public Equipment(ISFSObject obj)
        {
            configId = obj.GetInt("configId");
            // An int cast to an enum is not checked, so an unknown value is kept as a number
            // outside the named members.
            type = (CollectType) obj.GetInt("type");
            enhanceLevel = obj.GetInt("enhanceLevel");
            slotIndex = obj.GetInt("slotIndex");
        }
    }

    public class CoinDonor
    {
        public string donatedCoinSoFar;
        public string userId;

        public CoinDonor()
        {
        }

        public CoinDonor(ISFSObject obj)
        {
            donatedCoinSoFar = obj.GetUtfString("donatedCoinSoFar");
            userId = obj.GetUtfString("userId");
        }

        public long DonatedCoinSoFar
        {
            get { return long.Parse(donatedCoinSoFar); }
        }
    }

    /// <summary>
    /// A world's bosses, with downedAt kept as a string and parsed by DownedAt.
    /// </summary>
    public class World
    {
        public int configId;
        public Boss[] bosses;
        public string downedAt;

        public World()
        {
        }

        public World(ISFSObject obj)
        {
            configId = obj.GetInt("configId");
            var bosses = obj.GetSFSArray("bosses");
            this.bosses = new Boss[bosses.Count];
            for (int i = 0; i < bosses.Count; i++)
            {
                this.bosses[i] = new Boss(bosses.GetSFSObject(i));
            }
            downedAt = obj.GetUtfString("downedAt");
        }

        public long DownedAt
        {
            get { return long.Parse(downedAt); }
        }

        /// <summary>
        /// True only when no boss has HP above zero, which includes a world with no bosses.
        /// </summary>
        public bool IsCompleted()
        {
            for (int i = 0; i < bosses.Length; i++)
            {
                if (bosses[i].CurrentHp > 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Counts bosses whose HP is zero or below, the same test IsCompleted uses.
        /// </summary>
        public int GetNumberOfBossesDefeated()
        {
            int n = 0;
            for (int i = 0; i < bosses.Length; i++)
            {
                if (!bosses[i].IsAlive())
                {
                    n++;
                }
            }
            return n;
        }

        /// <summary>
        /// A boss is unlocked when every boss with a lower configId is dead. With bosses 1 (dead),
        /// 2 (alive) and 3, boss 2 is unlocked and boss 3 is not. The bossId does not need to be in
        /// the array.
        /// </summary>
        public bool CheckBossIsUnlocked(int bossId)
        {
            for (int i = 0; i < bosses.Length; i++)
            {
                if (bosses[i].configId < bossId && bosses[i].CurrentHp > 0)
                {
                    return false;
                }
            }
            return true;
        }

        public Boss GetBoss(int bossId)
        {
            for (int i = 0; i < bosses.Length; i++)
            {
                if (bosses[i].configId == bossId)
                {
                    return bosses[i];
                }
            }
            return null;
        }
    }

    public class Boss
    {
        public int configId;
        public string currentHp;
        public BossDamageDealer[] dmgDealers;

        public Boss()
        {
        }

        public Boss(ISFSObject obj)
        {
            configId = obj.GetInt("configId");
            currentHp = obj.GetUtfString("currentHp");
            var dd = obj.GetSFSArray("dmgDealers");
            dmgDealers = new BossDamageDealer[dd.Count];
            for (int i = 0; i < dd.Count; i++)
            {
                dmgDealers[i] = new BossDamageDealer(dd.GetSFSObject(i));
            }
        }

        public long CurrentHp
        {
            get { return long.Parse(currentHp); }
        }

        public bool IsAlive()
        {
            return CurrentHp > 0;
        }

        /// <summary>
        /// Stores "0", so IsAlive() turns false and the boss counts as defeated.
        /// </summary>
        public void SetDeath()
        {
            currentHp = "0";
        }

        /// <summary>
        /// Every dealer needs a non-null userId, because Equals is called on it.
        /// </summary>
        public BossDamageDealer GetDamageDealer(string userId)
        {
            for (int i = 0; i < dmgDealers.Length; i++)
            {
                if (dmgDealers[i].userId.Equals(userId))
                {
                    return dmgDealers[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Does not look for an existing entry for userId. Adding twice gives two entries, and
        /// GetDamageDealer returns the first. The returned object is the same instance stored in
        /// the array.
        /// </summary>
        public BossDamageDealer AddDamageDealer(string userId, long dmg)
        {
            List<BossDamageDealer> lst = new List<BossDamageDealer>(dmgDealers);
            lst.Add(new BossDamageDealer(userId, dmg));
            dmgDealers = lst.ToArray();
            return dmgDealers[dmgDealers.Length - 1];
        }

        /// <summary>
        /// Clamps at zero: with currentHp "100" and dmg 150, "0" is stored.
        /// </summary>
        public void SubtractHp(long dmg)
        {
            long calc = CurrentHp - dmg;
            calc = calc < 0 ? 0 : calc;
            currentHp = calc.ToString();
        }
    }

    public class BossDamageDealer
    {
        public string userId;
        public string dealtDamageSoFar;

        public BossDamageDealer()
        {
        }

        public BossDamageDealer(ISFSObject obj)
        {
            userId = obj.GetUtfString("userId");
            dealtDamageSoFar = obj.GetUtfString("dealtDamageSoFar");
        }

        /// <summary>
        /// Starts the running damage total at dmg.
        /// </summary>
        public BossDamageDealer(string usedId, long dmg)
        {
            this.userId = usedId;
            this.dealtDamageSoFar = dmg.ToString();
        }

        public long DealtDamageSoFar
        {
            get { return long.Parse(dealtDamageSoFar); }
        }

        /// <summary>
        /// With "300" stored and dmg 45, "345" is stored.
        /// </summary>
        public void AddDamageDealt(long dmg)
        {
            dealtDamageSoFar = (DealtDamageSoFar + dmg).ToString();
        }
    }

    public class ConqueredBoss
    {
        public string timeInSeconds;
        public int configId;

        public ConqueredBoss()
        {
        }

        public ConqueredBoss(ISFSObject obj)
        {
            timeInSeconds = obj.GetUtfString("timeInSeconds");
            configId = obj.GetInt("configId");
        }

        public long TimeInSeconds
        {
            get { return long.Parse(timeInSeconds); }
        }
    }
}
