/*
 * Level-up variant of the gift row. It reuses the base row's layout and button logic, but reads
 * level-up gift data, titles the row by level and sends the level-up claim signal.
 */
using UnityEngine;
using rot.net;
using drataTo.Utils.Core;
using rot.main.datamanager;

public class LevelUpGiftRowView : NewbieGiftRowView
{
	protected override void SetTittle()
	{
		LevelUpGift curGift = data as LevelUpGift;
		lb_tittle.text = string.Format(LocalizationText.LEVEL_UP_GIFT_TITTLE, curGift.level);
	}

	protected override void OnCLickClaim(GameObject o)
	{
		LevelUpGift curGift = data as LevelUpGift;
		LevelUpGiftData levelUpGiftData = Service.Get<UserData>().eventData.levelUpGiftData;
		// A row's gift counts as received when the row index is below the number of received
		// gifts, the same test HasGift uses.
		if(index < levelUpGiftData.receivedGifts.Length)
		{
			Service.Get<SignalManager>().sendClaimLevelUpGiftEventSignal.Dispatch(curGift.id);
		}
		else
		{
			Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(LocalizationText.CLAIM_LEVELUP_GIFT_ERROR_1, LocalizationText.OK_UPCASE));
		}
	}

	public override bool HasClaim()
	{
		LevelUpGift curGift = data as LevelUpGift;
		LevelUpGiftData levelUpGiftData = Service.Get<UserData>().eventData.levelUpGiftData;

		// Claimed is decided by gift id, unlike received, which is decided by row position.
		for(int i = 0; i < levelUpGiftData.claimedGifts.Length; i++)
		{
			if(levelUpGiftData.claimedGifts[i] == curGift.id)
			{
				return true;
			}
		}

		return false;
	}

	public override bool HasGift()
	{
		return index < Service.Get<UserData>().eventData.levelUpGiftData.receivedGifts.Length;
	}
}
