/*
 * Full guild view built from a SmartFoxServer object: the BaseGuild fields plus arrays of members
 * and pending join requests. The add and remove methods never resize an array in place; they build
 * a filtered or extended copy and swap it in, so a caller holding the old array still sees the old
 * contents. Lookups are linear scans by user id that return null or an empty string when nothing
 * matches.
 */
using Sfs2X.Entities.Data;
using System.Linq;
using System.Collections.Generic;


namespace Assets.Scripts.net.model.userdata
{
    public class Guild : BaseGuild
    {
        public GuildMemberData[] guildMembers;

        public GuildJoiningRequestWithUserData[] guildJoiningRequests;

        public Guild() : base()
        {
        }

        /// <summary>
        /// Zero-length SFS arrays produce zero-length fields rather than null, so the other methods
        /// can loop over them directly.
        /// </summary>
        public Guild(ISFSObject obj) : base(obj)
        {
            var array = obj.GetSFSArray("guildMembers");
            guildMembers = new GuildMemberData[array.Count];
            for (int i = 0; i < array.Count; i++)
            {
                guildMembers[i] = new GuildMemberData(array.GetSFSObject(i));
            }

            array = obj.GetSFSArray("guildJoiningRequests");
            guildJoiningRequests = new GuildJoiningRequestWithUserData[array.Count];
            for (int i = 0; i < array.Count; i++)
            {
                guildJoiningRequests[i] = new GuildJoiningRequestWithUserData(array.GetSFSObject(i));
            }
        }

        /// <summary>
        /// Keeps every request whose id differs, so all entries with this id are removed; an id
        /// that matches nothing still yields a new array with the same entries.
        /// </summary>
        public void RemoveRequest(string requestId)
        {
            var requests = new List<GuildJoiningRequestWithUserData>();
            for(int i=0; i< this.guildJoiningRequests.Length; i++)
            {
                if(this.guildJoiningRequests[i].requestId != requestId)
                {
                    requests.Add(this.guildJoiningRequests[i]);
                }
            }

            this.guildJoiningRequests = requests.ToArray();
        }

        /// <summary>
        /// Appends without checking for an existing request with the same id, so adding the same
        /// request twice stores it twice.
        /// </summary>
        public void AddRequest(GuildJoiningRequestWithUserData request)
        {
            var requests = new List<GuildJoiningRequestWithUserData>(this.guildJoiningRequests);
            requests.Add(request);

            this.guildJoiningRequests = requests.ToArray();
        }

        /// <summary>
        /// Only the id changes; GetGuildMasterName finds the new master only if that user is
        /// already in guildMembers.
        /// </summary>
        public void ChangeGuildMaster(string newGuildMasterId)
        {
            this.guildMasterUserId = newGuildMasterId;
        }

        /// <summary>
        /// Filters by userId the same way RemoveRequest filters by requestId; removing the master
        /// leaves guildMasterUserId unchanged.
        /// </summary>
        public void RemoveMember(string memberId)
        {
            var members = new List<GuildMemberData>();
            for(int i=0; i< this.guildMembers.Length; i++)
            {
                if(this.guildMembers[i].userId != memberId)
                {
                    members.Add(this.guildMembers[i]);
                }
            }

            this.guildMembers = members.ToArray();
        }

        /// <summary>
        /// Returns the display name of the first member whose userId equals guildMasterUserId, or
        /// an empty string when the master is not in the member list.
        /// </summary>
        public string GetGuildMasterName()
        {
            for(int i=0; i< this.guildMembers.Length; i++)
            {
                if (this.guildMembers[i].userId == this.guildMasterUserId)
                {
                    return this.guildMembers[i].displayName;
                }
            }

            return string.Empty;
        }

        public GuildMemberData GetMemberData(string memberUserId)
        {
            for(int i=0; i< this.guildMembers.Length; i++)
            {
                if(this.guildMembers[i].userId == memberUserId)
                {
                    return this.guildMembers[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Uses GetCoinDonor from the base for the lookup and reports 0 when no record is found, so
        /// a member who never donated and an unknown id both give 0.
        /// </summary>
        public int GetCoinDonate(string userId)
        {
            var coinDonor = GetCoinDonor(userId);
            if(coinDonor != null)
            {
                return (int)coinDonor.DonatedCoinSoFar;
            }

            return 0;
        }

        /// <summary>
        /// True as soon as one request is Unread; an empty request array gives false.
        /// </summary>
        public bool HasNewJoiningRequest()
        {
            for(int i=0; i< this.guildJoiningRequests.Length; i++)
            {
                if(this.guildJoiningRequests[i].readStatus == ReadStatus.Unread)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Changes the request objects in place, so any other reference to the same requests also
        /// shows Read.
        /// </summary>
        public void SetHasReadAllRequest()
        {
            for(int i=0; i< this.guildJoiningRequests.Length; i++)
            {
                this.guildJoiningRequests[i].readStatus = ReadStatus.Read;
            }
        }
    }
}
