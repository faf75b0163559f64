/*
 * Applies a hero-skill enhancement answer. The enhanced skill is converted from the packet through
 * JSON into a rot.net.Skill, then mapped to a transcend level-up type and level. That level is
 * written to the main hero held by HeroTranscendDataManager, and the material hero is removed.
 * clientOnTranscendHeroSignal then carries the level-up data to listeners.
 */
using rot.main.datamanager;
using Sfs2X.Entities.Data;
using drataTo.Utils.Core;
using rot.dataManager;
using LitJson2;

namespace Assets.Scripts.command.Network.receive
{
	public class OnEnhanceHeroSkillCommand : strange.extensions.command.impl.Command
	{
		[Inject] 
		public ISFSObject obj { get; set; }

		public override void Execute ()
		{
            GameLog.NetworkPacketLog("[raw] EnhanceHeroSkill", obj);

            long currentGold = obj.GetLong("currentGold");
            ISFSObject enhancedSkillData = obj.GetSFSObject("enhancedSkill");
            rot.net.Skill enhancedSkill = JsonMapper.ToObject<rot.net.Skill>(ISFSObjectSerializer.ToJson(enhancedSkillData));

            GameLog.Log("current gold " + currentGold);
            GameLog.Log("enhanced skill ", enhancedSkill);

            TranscendSkillLevelUpData skillLevelUpData = Map(enhancedSkill);
            HeroTranscendDataManager htdm = Service.Get<HeroTranscendDataManager>();
            Service.Get<UserCollectData>().SetHeroSkillLevel(skillLevelUpData.type, htdm.GetMain(), skillLevelUpData.level);
            // Both the main and the material hero come from HeroTranscendDataManager, so they must
            // still be set there when this answer arrives.
            Service.Get<UserCollectData>().RemoveHero(htdm.GetMaterial(), true);
            Service.Get<SignalManager>().clientOnTranscendHeroSignal.Dispatch(skillLevelUpData);
        }

        public TranscendSkillLevelUpData Map(rot.net.Skill skill)
        {
            TranscendSkillLevelUpData skillLevelUpData = new TranscendSkillLevelUpData(Type(skill.type), skill.level);
            return skillLevelUpData;
        }

        /// <summary>
        /// Active, Passive and Primary map to their matching level-up types; any other value falls
        /// back to ActiveSkill.
        /// </summary>
        private TranscendSkillLevelUpType Type(rot.net.SkillTypes skillTypes)
        {
            TranscendSkillLevelUpType type = TranscendSkillLevelUpType.ActiveSkill;

            switch (skillTypes)
            {
                case rot.net.SkillTypes.Active:
                    type = TranscendSkillLevelUpType.ActiveSkill;
                    break;
                case rot.net.SkillTypes.Passive:
                    type = TranscendSkillLevelUpType.PassiveSkill;
                    break;
                case rot.net.SkillTypes.Primary:
                    type = TranscendSkillLevelUpType.PrimarySkill;
                    break;
            }

            return type;
        }

	}
}
