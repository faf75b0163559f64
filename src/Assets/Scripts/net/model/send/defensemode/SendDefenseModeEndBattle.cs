/*
 * Request that ends a defense mode battle. The constructor cleans the two object arrays: a null
 * array becomes empty and null entries are dropped, so the two build methods can walk them without
 * checks. GetParams writes the session id, wave count, chest ids and frame count directly, and
 * turns monsters and skills into SFS arrays of small objects. The Monster type it sends is
 * declared alongside.
 */
using System;
using System.Collections.Generic;


namespace rot.net.model.send
{
	public class SendDefenseModeEndBattle : BaseReqModel
	{
		private string sessionId;
		private int countOfClearedWaves;
		private int[] openedChestIds;
		private Monster[] deadMonsters;
		private Skill[] usedSkills;
        private int elapsedFrames;

		public SendDefenseModeEndBattle(string sessionId, int countOfClearedWaves, int[] openedChestIds, Monster[] deadMonsters, Skill[] usedSkills, int elapsedFrames) : base(CmdId.DEFENSE_MODE_END_BATTLE)
        {
			this.sessionId = sessionId;
			this.countOfClearedWaves = countOfClearedWaves;
			this.openedChestIds = openedChestIds;
            // Monsters and skills are filtered here, while openedChestIds is kept exactly as
            // given, null included.
            assignDeadMonsters(deadMonsters);
            assignUsedSkills(usedSkills);
            this.elapsedFrames = elapsedFrames;
        }

        /// <summary>
        /// Returns the cleared-wave count exactly as it was passed to the constructor.
        /// </summary>
        public int GetCleardWave()
        {
            return countOfClearedWaves;
        }

        /// <summary>
        /// Copies only non-null skills, keeping their order, so [a, null, b] becomes [a, b]; a null
        /// argument gives a zero-length array instead of null.
        /// </summary>
        private void assignUsedSkills(Skill[] usedSkills)
        {
            if (usedSkills == null)
            {
                this.usedSkills = new Skill[0];
                return;
            }

            List<Skill> usedSkillList = new List<Skill>();
            foreach (Skill sk in usedSkills)
            {
                if (sk != null)
                {
                    usedSkillList.Add(sk);
                }
            }
            this.usedSkills = usedSkillList.ToArray();
        }

        /// <summary>
        /// Applies the same rule as assignUsedSkills to monsters: null input becomes an empty
        /// array, and null entries are skipped with order kept.
        /// </summary>
        private void assignDeadMonsters(Monster[] deadMonsters)
        {
            // assign value
            if (deadMonsters == null)
            {
                this.deadMonsters = new Monster[0];
                return;
            }

            List<Monster> validMonsters = new List<Monster>();
            foreach (Monster m in deadMonsters)
            {
                if (m != null)
                {
                    validMonsters.Add(m);
                }
            }

            this.deadMonsters = validMonsters.ToArray();
        }

        public override Sfs2X.Entities.Data.ISFSObject GetParams()
		{
			param.PutUtfString("sessionId", sessionId);
            param.PutInt("countOfClearedWaves", countOfClearedWaves);
            param.PutIntArray("openedChestIds", openedChestIds);
            // Both arrays are non-null after construction, because the constructor's assign
            // methods replace null with empty arrays, so these builders get something to iterate,
            // possibly empty.
            param.PutSFSArray("deadMonsters", buildDeadMonsterSfsArray(deadMonsters));
            param.PutSFSArray("usedSkills", buildUsedSkillSfsArray(usedSkills));
            param.PutInt("elapsedFrames", elapsedFrames);

			return base.GetParams();
		}

        /// <summary>
        /// Turns each monster into an object with "id" and "level" ints, so Monster(12, 3) becomes
        /// {id: 12, level: 3}; entries keep their order.
        /// </summary>
        private Sfs2X.Entities.Data.ISFSArray buildDeadMonsterSfsArray(Monster[] deadMonsters)
        {
            Sfs2X.Entities.Data.ISFSArray arr = new Sfs2X.Entities.Data.SFSArray();
            foreach (Monster m in deadMonsters)
            {
                Sfs2X.Entities.Data.ISFSObject obj = new Sfs2X.Entities.Data.SFSObject();
                obj.PutInt("id", m.id);
                obj.PutInt("level", m.level);

                arr.AddSFSObject(obj);
            }
            return arr;
        }

        /// <summary>
        /// Each skill becomes an object holding its id and elapsedFrames as ints, in the same order
        /// as the cleaned array.
        /// </summary>
        private Sfs2X.Entities.Data.ISFSArray buildUsedSkillSfsArray(Skill[] usedSkills)
        {
            Sfs2X.Entities.Data.ISFSArray arr = new Sfs2X.Entities.Data.SFSArray();
            foreach (Skill s in usedSkills)
            {
                Sfs2X.Entities.Data.ISFSObject obj = new Sfs2X.Entities.Data.SFSObject();
                obj.PutInt("id", s.id);
                obj.PutInt("elapsedFrames", s.elapsedFrames);

                arr.AddSFSObject(obj);
            }
            return arr;
        }
    }

    /// <summary>
    /// Serializable monster entry sent in deadMonsters; the parameterless constructor leaves both
    /// id and level at 0.
    /// </summary>
    [Serializable]
    public class Monster
    {
        public int id;
        public int level;

        public Monster()
        {
        }

        public Monster(int id, int level)
        {
            this.id = id;
            this.level = level;
        }
    }
}
