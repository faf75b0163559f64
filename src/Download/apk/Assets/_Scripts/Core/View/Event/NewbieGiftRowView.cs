/*
 * Row of the newbie gift list, and the base class of the level-up row. OnShow stores the row data,
 * sets the title and fills the gift slots. CheckBtn then shows the claim button or the claimed
 * mark from the player's gift state, and the mediator calls it again when gift status changes.
 * Received is decided by row index against the received list, and claimed by gift id against the
 * claimed list.
 */
using UnityEngine;
using System.Collections.Generic;
using rot.net.model;
using rot.net;
using SmartFoxClientAPI.Data;
using drataTo.Utils.Core;
using rot.main.datamanager;

public class NewbieGiftRowView : WrapContentItemView
{
	public UILabel lb_tittle;
	public UISprite sp_claim;
	public UITable table;
	public GameObject btn_claim;
	protected List<GiftInfo> gifts;
	/// <summary>
	/// Row data passed to OnShow; each subclass casts it to its own gift type.
	/// </summary>
	protected WrapContentData data;

	protected virtual void Awake()
	{
		UIEventListener.Get(btn_claim).onClick += OnCLickClaim;
	}

	protected override void OnShow(WrapContentData data)
	{
		base.OnShow(data);
		NGUITools.SetActive(gameObject, true);
		this.data = data;
		SetTittle();
		GiftData();
	}

	protected virtual void SetTittle()
	{
		NewbieGift curGift = data as NewbieGift;
		lb_tittle.text = string.Format(LocalizationText.NEWBIE_GIFT_TITTLE, curGift.day);
	}

	void GiftData()
	{
		List<GiftInfo> gifts = (data as NewbieGift).GetGiftInfos();
		// Shows one gift per child slot of the table and hides any extra slots. Gifts beyond the
		// slot count are not displayed.
		for(int i = 0; i < table.transform.childCount; i ++)
		{
			Transform childTransform = table.transform.GetChild(i);
			GiftView giftView = childTransform.GetComponent<GiftView>();
			if(i < gifts.Count)
			{
				giftView.Show(gifts[i]);
				childTransform.localPosition = new Vector3(childTransform.localPosition.x, -i, childTransform.localPosition.z);
			}
			else
			{
				giftView.Hide();
			}
		}

		table.Reposition();
		CheckBtn();
    }

	public void Hide()
	{
		NGUITools.SetActive(gameObject, false);
	}

	public void CheckBtn()
	{
		bool hasClaim = HasClaim();
		bool hasGift = HasGift();
		// Claim is offered only for a gift that is received and not yet claimed. A claimed gift
		// shows the mark and no button.
		NGUITools.SetActive(btn_claim, !hasClaim && hasGift);
		NGUITools.SetActive(sp_claim.gameObject, hasClaim);
	}

	protected virtual void OnCLickClaim(GameObject o)
	{
		NewbieGift curGift = data as NewbieGift;
		NewbieGiftData newbieGiftData = Service.Get<UserData>().eventData.newbieGiftData;
		// Repeats HasGift's test. The claim is sent by gift id only when the row index falls
		// within the received gifts; otherwise an error popup is shown.
		if(index < newbieGiftData.receivedGifts.Length)
		{
			Service.Get<SignalManager>().sendClaimNewbieGiftSignal.Dispatch(curGift.id);
		}
		else
		{
			Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(LocalizationText.CLAIM_NEWBIE_GIFT_ERROR_1, LocalizationText.OK_UPCASE));
		}
	}

	public virtual bool HasClaim()
	{
		NewbieGift curGift = data as NewbieGift;
		NewbieGiftData newbieGiftData = Service.Get<UserData>().eventData.newbieGiftData;

		for(int i = 0; i < newbieGiftData.claimedGifts.Length; i++)
		{
			if(newbieGiftData.claimedGifts[i] == curGift.id)
			{
				return true;
			}
		}

		return false;
	}

	public virtual bool HasGift()
	{
		return index < Service.Get<UserData>().eventData.newbieGiftData.receivedGifts.Length;
	}
}
