/*
 * Stores request parameters in slots, one per request kind: each slot has a setter that stores a
 * value and a getter that returns the same value. Nothing here sends or checks anything. Each slot
 * keeps only its latest value, so a second Set before the matching Get replaces the first. Unset
 * reference slots read as null and unset int and float slots as 0, except miningReadRecordId,
 * which starts at -1.
 */
using System.Collections.Generic;
using rot;
using drataTo.Utils.Core;
using rot.command;
using rot.command.request;
using Assets.Scripts.net.model.request;
using Facebook.MiniJSON;
using rot.net.model;
using rot.net.model.send;

public class CacheServerRequestData
{
    /// <summary>
    /// Public, and also reached through SetMiningAttackBattleID and GetMiningAttackBattleID, so
    /// direct writes and the setter share one value.
    /// </summary>
    public string mineBattleID;
    public string changeDisplayName;
    /// <summary>
    /// These claim slots are public fields with no accessor pair and are read and written directly;
    /// they start at 0.
    /// </summary>
    public int claimCheckInGiftDay;
    public int claimLevelUpGift;
    public int claimNewbieGift;
    public int claimFreeKeyId;
    public int claimScenarioStarChestId;
    public SeasonId seasonId;
    public StepRewardRequest stepRewardRequest;
    public SendHeroUpdateTeamObject sendHeroUpdateTeamObject;
    public SendBuyItem buyItemRequest;
    public SendGetGuildMembersData SendGetGuildMembersData;
    public SendIapSuccess sendIapSuccessRequest;
    /// <summary>
    /// Config IDs of heroes marked as read. AddReadHero keeps it free of duplicates and
    /// ResetReadHero empties it; because the field is public, a direct Add bypasses the duplicate
    /// check.
    /// </summary>
    public List<int> readHeroBook = new List<int>();
    public SendBindSocialAccount bindingSocialNetwork;

    private SendHeroSwitchObject SendHeroSwitchObject;
    private SendHeroDismissObject sendHeroDismissObject;
    private SendHeroAddObject sendHeroAddObject;
    private SendHeroEquipItem sendHeroEquipItemObject;
    private SendHeroUnequipItem sendHeroUnequipItemObject;
    private int[] sendSellHeroRequest;
    private int[] sendCombineRequest;
    private int[] sendSellEquipmentRequest;
    private int[] sendCraftEquipmentRequest;
    private SendHeroUpgradeObject sendHeroUpgradeObject;
    private SendTowerStart sendTowerStart;
    private SendTowerEnd sendTowerEnd;
    private int sentTowerAcquireID;
	private string opponentID;
    private SendChangeFormation sendChangeFormation;
	/// <summary>
	/// Starts at -1 rather than 0, unlike the other int slots, and has no accessor pair.
	/// </summary>
	public int miningReadRecordId = -1;
    private int messageID;
    private SendMiningStart sendMiningStart;
    private int miningClaimReward;
    /// <summary>
    /// Holds whatever Purpose value SetMiningFinishUpdateRequest received, whatever the field name
    /// suggests.
    /// </summary>
    private Purpose miningTeamID;
    private ResponseFriendRequestParameter responseFriendRequestParameter;
    private string unfriendParameter;
    private SendUsingRaidTicketObject sendUsingRaidTicketObject;
    private SendDailyBossStartBattle sendDailyBossStartBattle;
    private SendDailyBossEndBattle sendDailyBossEndBattle;
    private SendDefenseModeStartBattle sendDefenseModeStartBattle;
    private SendDefenseModeEndBattle sendDefenseModeEndBattle;
    /// <summary>
    /// Start and max boss HP are separate slots; nothing here relates one to the other.
    /// </summary>
    private float startScenarioGuildBossHp;
    private float maxScenarioGuildBossHp;
    private SendEndScenarioGuildBattle sendEndScenarioGuildBattle;
    private int sendClaimGemAccumulationEventRewardId;
    private UpdateResultDelayIAPSuccess updateResultDelayIAPSuccess;

    /// <summary>
    /// Auto-property with a public get and set; unlike most parameter slots it has no Set/Get
    /// method pair.
    /// </summary>
    public BindGameAccountToSocialParameter bindGameAccountToSocialParameter { get; set; }
    
    /// <summary>
    /// Defaults to an empty lambda, so it can be invoked before any handler is assigned; assigning
    /// a new handler replaces this one rather than adding to it.
    /// </summary>
    public System.Action<PromptData[]> checkUserDataCallBack = (back) =>
    {
    };

    public void SetHeroSwitchRequest(SendHeroSwitchObject obj)
    {
        // Stores obj as given; passing null clears the slot, so the getter then returns null.
        this.SendHeroSwitchObject = obj;
    }

    public SendHeroSwitchObject GetHeroSwitchRequest()
    {
        return this.SendHeroSwitchObject;
    }

    public void SetHeroDismissRequest(SendHeroDismissObject obj)
    {
        this.sendHeroDismissObject = obj;
    }

    public SendHeroDismissObject GetHeroDismissRequest()
    {
        return this.sendHeroDismissObject;
    }

    public void SetHeroAddRequest(SendHeroAddObject obj)
    {
        this.sendHeroAddObject = obj;
    }

    public SendHeroAddObject GetHeroAddRequest()
    {
        return this.sendHeroAddObject;
    }

    public void SetHeroEquipItemRequest(SendHeroEquipItem obj)
    {
        this.sendHeroEquipItemObject = obj;
    }

    public SendHeroEquipItem GetHeroEquipItemrequest()
    {
        return this.sendHeroEquipItemObject;
    }

    public void SetHeroUnequipItemRequest(SendHeroUnequipItem obj)
    {
        this.sendHeroUnequipItemObject = obj;
    }

    public SendHeroUnequipItem GetHeroUnequipItemRequest()
    {
        return this.sendHeroUnequipItemObject;
    }

    public void SetSellHeroRequest(int[] collectID)
    {
        // Keeps the caller's array itself, so changes the caller makes after this call show in
        // what GetSellHeroRequest returns; the other int-array slots behave the same way.
        this.sendSellHeroRequest = collectID;
    }

    public int[] GetSellHeroRequest()
    {
        return this.sendSellHeroRequest;
    }

    public void SetHeroCombineRequest(int[] collectHeroIDs)
    {
        this.sendCombineRequest = collectHeroIDs;
    }

    public int[] GetHeroCombineRequest()
    {
        return this.sendCombineRequest;
    }

    public void SetHeroUpgradeRequest(SendHeroUpgradeObject obj)
    {
        this.sendHeroUpgradeObject = obj;
    }

    public SendHeroUpgradeObject GetHeroUpgradeRequest()
    {
        return this.sendHeroUpgradeObject;
    }

    public void SetSellEquipmentRequest(int[] equipmentCollectIds)
    {
        this.sendSellEquipmentRequest = equipmentCollectIds;
    }

    public int[] GetSellEquipmentRequest()
    {
        return this.sendSellEquipmentRequest;
    }

    public void SetCraftEquimentRequest(int[] equipmentCollectIds)
    {
        this.sendCraftEquipmentRequest = equipmentCollectIds;
    }

    public int[] GetCraftEquipmentRequest()
    {
        return this.sendCraftEquipmentRequest;
    }

    public void SetTowerStartRequest(SendTowerStart obj)
    {
        this.sendTowerStart = obj;
    }
    public SendTowerStart GetTowerStartRequest()
    {
        return this.sendTowerStart;
    }

    public void SetTowerEndRequest(SendTowerEnd obj)
    {
        this.sendTowerEnd = obj;
    }

    public SendTowerEnd GetTowerEndRequest()
    {
        return this.sendTowerEnd;
    }

    public void SetTowerAcquireID(int ID)
    {
        // Reads 0 until set, so a caller cannot tell an unset slot from an ID of 0.
        this.sentTowerAcquireID = ID;
    }

    public int GetToweAcquireID()
    {
        return this.sentTowerAcquireID;
    }

	public void SetStartPvpRequest(string opponentID)
    {
		// The opponent ID string is the whole start-PvP parameter and is returned unchanged by
		// GetStartPvpRequest.
		this.opponentID = opponentID;
    }

    public string GetStartPvpRequest()
    {
        return opponentID;
    }	

    public void SetUpdateFormationRequest(SendChangeFormation sendChangeFormation)
    {
        this.sendChangeFormation = sendChangeFormation;
    }

    public SendChangeFormation GetUpdateFormationRequest()
    {
        return sendChangeFormation;
    }

    public void SetReadMessageRequest(int messageID)
    {
        // Reads 0 until set; a later call replaces the ID.
        this.messageID = messageID;
    }

    public int GetReadMessageRequest()
    {
        return this.messageID;
    }

    public void SetMiningStartRequest(SendMiningStart request)
    {
        this.sendMiningStart = request;
    }
    public SendMiningStart GetMiningStartRequest()
    {
        return this.sendMiningStart;
    }

    public void SetMiningClaimRewardRequest(int mineID)
    {
        // Stores a mine ID, which GetMiningClaimRewardRequest returns as an int.
        this.miningClaimReward = mineID;
    }

    public int GetMiningClaimRewardRequest()
    {
        return this.miningClaimReward;
    }

    public void SetMiningFinishUpdateRequest(Purpose mineID)
    {
        this.miningTeamID = mineID;
    }

    public Purpose GetMiningFinishUpdateRequest()
    {
        return this.miningTeamID;
    }

	public void SetMiningAttackBattleID(string battleID)
	{
		// Writes the public mineBattleID field, so this setter and direct field access share the
		// same value.
		this.mineBattleID = battleID;
	}


	public string GetMiningAttackBattleID()
	{
		return mineBattleID;
	}

    public void SetResponseFriendRequestParameter(bool accept, string userID)
    {
        // Builds a fresh ResponseFriendRequestParameter on each call, so an object fetched earlier
        // is not changed by a later call.
        responseFriendRequestParameter = new ResponseFriendRequestParameter(accept, userID);
    }

    public ResponseFriendRequestParameter GetResponseFriendRequestParameter()
    {
        return responseFriendRequestParameter;
    }

    public void SetUnFriendParameter(string userID)
    {
        // The user ID string is stored as given; null clears the slot.
        this.unfriendParameter = userID;
    }

    public string GetUnfriendParameter()
    {
        return this.unfriendParameter;
    }

    public void SetRaidRequest(SendUsingRaidTicketObject request)
    {
        this.sendUsingRaidTicketObject = request;
    }

    public SendUsingRaidTicketObject GetSendUsindRaidTicketObject()
    {
        return sendUsingRaidTicketObject;
    }

    /// <summary>
    /// Appends each ID not already present, checked with List.Contains, so duplicates inside
    /// configId are dropped as well. Example: with [5] stored, passing [3, 5, 3] leaves [5, 3]. A
    /// null array throws NullReferenceException.
    /// </summary>
    public void AddReadHero(int[] configId)
    {
        for (int i = 0; i < configId.Length; i++)
        {
            if(!readHeroBook.Contains(configId[i]))
            {
                readHeroBook.Add(configId[i]);
            }
        }
    }

    public void ResetReadHero()
    {
        // Empties readHeroBook in place; the same list object stays in the public field.
        readHeroBook.Clear();
    }

    public void SetDailyBossStart(SendDailyBossStartBattle request)
    {
        // Daily boss start and end parameters are separate slots, so setting one leaves the other
        // unchanged.
        sendDailyBossStartBattle = request;
    }

    public SendDailyBossStartBattle GetDailyBossStart()
    {
        return sendDailyBossStartBattle;
    }


    public void SetDailyBossEnd(SendDailyBossEndBattle request)
    {
        sendDailyBossEndBattle = request;
    }

    public SendDailyBossEndBattle GetDailyBossEnd()
    {
        return sendDailyBossEndBattle;
    }



    public void SetDefenseModeStart(SendDefenseModeStartBattle request)
    {
        sendDefenseModeStartBattle = request;
    }

    public SendDefenseModeStartBattle GetDefenseModeStart()
    {
        return sendDefenseModeStartBattle;
    }

    /// <summary>
    /// GetDefenseModeEndBattle is the reader for this slot.
    /// </summary>
    public void SetDefenseModeEnd(SendDefenseModeEndBattle request)
    {
        sendDefenseModeEndBattle = request;
    }

    public SendDefenseModeEndBattle GetDefenseModeEndBattle()
    {
        return sendDefenseModeEndBattle;
    }

    public void SetClaimScenarioStarChest(int chestConfigId)
    {
        // Writes the public claimScenarioStarChestId field, which can also be read directly.
        this.claimScenarioStarChestId = chestConfigId;
    }

    public int GetClaimScenarioStarChestConfigId()
    {
        return claimScenarioStarChestId;
    }

    public void SetStartGuildBossHp(float bossInitHp)
    {
        // Stored without checks; read back through GetStartGuildBossHp.
        this.startScenarioGuildBossHp = bossInitHp;
    }

    public float GetStartGuildBossHp()
    {
        return startScenarioGuildBossHp;
    }
    public void SetMaxGuildBossHp(float maxHp)
    {
        this.maxScenarioGuildBossHp = maxHp;
    }

    public float GetMaxGuildBossHp()
    {
        return maxScenarioGuildBossHp;
    }

    public void SetGuildBossEnd(SendEndScenarioGuildBattle request)
    {
        this.sendEndScenarioGuildBattle = request;
    }

    public SendEndScenarioGuildBattle GetGuildBossEnd()
    {
        return sendEndScenarioGuildBattle;
    }

    public void SetSendClaimGemAccumulationEventReward(int id)
    {
        // Reads 0 until set; a later call replaces the ID.
        sendClaimGemAccumulationEventRewardId = id;
    }

    public int GetSendClaimGemAccumulationEventReward()
    {
        return sendClaimGemAccumulationEventRewardId;
    }

    public void SetUpdateResultDelayIAPSuccess(UpdateResultDelayIAPSuccess value)
    {
        // Stores the value given and replaces any earlier one.
        updateResultDelayIAPSuccess = value;
    }

    public UpdateResultDelayIAPSuccess GetUpdateResultDelayIAPSuccess()
    {
        return updateResultDelayIAPSuccess;
    }
}
