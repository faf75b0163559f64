/*
 * Summons a team member entity for the injected HeroData into the injected team slot, replacing
 * any member already in that slot. The member's abilities are its totals minus the support-skill
 * share. It is created from the Member template once its model is pooled, and completion is
 * reported through OnSummonMemberSignal with the entity id and slot.
 */
using strange.extensions.command.impl;
using Artemis;
using Artemis.System;
using Artemis.Utils;
using drataTo.Utils;
using drataTo.Utils.Core;
using drataTo.Assets;
using rot.utils;
using UnityEngine;
using rot.main.signals;
using rot.main.ai;

public class SummonMemberComand : Command{
	public SummonMemberComand(){
		
	}

	[Inject]
	public HeroData heroData{
		get;
		set;
	}

    [Inject]
    public IRoutineRunner routineRunner {
        get;
        set;
    }

    [Inject]
    public OnSummonMemberSignal completeSignal {
        set;
        get;
    }

    [Inject]
    public int teamSlot{
        set;
        get;
    }


	public override void Execute(){
        HeroData data = heroData;

        EntityAbilities abilities = data.GeTotalAbilities();
        EntityAbilities abilitiesSupports = data.GetAbilitiesSupportSkill();

        // Only attack, max HP and defence have the support-skill part removed; for example a total
        // atkPW of 500 with 80 from support skills leaves 420.
        abilities.atkPW -= abilitiesSupports.atkPW;
        abilities.maxHp -= abilitiesSupports.maxHp;
        abilities.defPW -= abilitiesSupports.defPW;

        // Runs before the new member is created, so only members that already existed are touched.
        RemoveExistMember();

        if (ObjectPool.IsPooled(heroData.HeroModelData.assetName))
        {
            InitMember(data, abilities);
        }
        else
        {
            AssetSuccessDelegate d = delegate(object asset, object cookie)
            {
                ObjectPool.CreatePool(data.HeroModelData.assetName, (asset as GameObject), 1);
                InitMember(data, abilities);
            };
            Utils.LoadInGameModel(heroData, d);
        }
        // This runs right after the create or the load request, without waiting for the load
        // callback.
        Entity mainChar = EntitySystem.BlackBoard.GetEntry<Entity>("MainCharacter");
        if(mainChar != null) {
            EntityActionListenerComponent mainCharListener = mainChar.GetComponent<EntityActionListenerComponent>();
            mainCharListener.AwakeAction(EntityAction.SummonMember);

        }

    }

    void InitMember(HeroData data, EntityAbilities abilities)
    {
        MemberTemplateArgs args = new MemberTemplateArgs(data, abilities, Vector3.zero,null, HpBarType.NONE, teamSlot);
        Entity member = Service.Get<EntityWorld>().CreateEntityFromTemplate("Member", args, false);
        // The entity id is passed as a float together with the slot.
        completeSignal.Dispatch((float)member.Id, teamSlot);
    }

    void RemoveExistMember() {
        Bag<Entity> members = Service.Get<EntityWorld>().GroupManager.GetEntities("a");
        for(int i = 0; i < members.Count; i++) {
            MemberAIComponent member = members[i].GetComponent<MemberAIComponent>();
            // Only components whose teamSlot equals this command's slot get lifeTime set to zero;
            // entities without a MemberAIComponent are skipped.
            if(member != null && member.teamSlot == teamSlot) {
                member.lifeTime = 0f;
            }
        }
    }
}
