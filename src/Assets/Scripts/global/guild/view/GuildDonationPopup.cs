/*
 * A popup for choosing how many guild coins to donate. The pending amount lives in currentDonation
 * and changes by 100 per click or by 1000 per second while a button is held, and every change is
 * clamped by the user's coins, the user's remaining daily allowance and the guild's remaining
 * capacity. Confirm checks the limits again, then shows a limit tooltip, an error popup for a zero
 * amount, or a confirmation whose yes button dispatches the amount as an int. UpdateData, called
 * from Show, resets the amount and refreshes all labels and the button look.
 */
using Assets.Scripts.net.model.gamemodedata;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.guild;
using System;
using UnityEngine;

public class GuildDonationPopup : BasePopup
{
	/// <summary>
	/// Hold state machine: a press moves NONE to a PRESS state, which Update turns into the
	/// matching HOVER state once held past threshold seconds; HOVER changes the amount every frame
	/// until release sets NONE.
	/// </summary>
	enum Status
	{
		NONE,
		MINUS_HOVER, 
		PLUS_HOVER,
		MINUS_PRESS,
		PLUS_PRESS
	}

	/// <summary>
	/// Decides both the confirm button's look and the tooltip shown on Confirm; guild capacity is
	/// checked before the user's daily limit.
	/// </summary>
	enum ButtonState
	{
		AVAILABLE,
		MAX_USER_DONATE,
		MAX_GUILD_DONATE
	}

    public Color color_active;
    public Color color_deactive;

    public UILabel lb_myCoin;
    public UILabel lb_guildCoin;
    public UILabel lb_coinDonate;
    public UILabel lb_maxCoinCanDonate;
    public UILabel lb_availableAmountDonate;

    public GameObject btn_close;
    public GameObject btn_plus;
    public GameObject btn_minus;
    public GameObject btn_confirm;

	/// <summary>
	/// Step per click, rate per second while held, and seconds of holding before the continuous
	/// change starts.
	/// </summary>
	int VALUE_PER_CLICK = 100;
	int VALUE_PER_SECOND = 1000;
	float threshold = 0.2f;

    /// <summary>
    /// Kept as a float so per-frame increments smaller than 1 accumulate; it is truncated to int
    /// for display and sending.
    /// </summary>
    float currentDonation;
    Status status;
	float timePress;

    protected override void Awake()
    {
        base.Awake();

        UIEventListener.Get(btn_close).onClick += Hide;
        UIEventListener.Get(btn_confirm).onClick += Confirm;
        UIEventListener.Get(btn_minus).onClick += ClickMinus;
        UIEventListener.Get(btn_plus).onClick += ClickPlus;
        UIEventListener.Get(btn_minus).onPress += MinusHover;
        UIEventListener.Get(btn_plus).onPress += PlusHover;
    }

    public void Show()
    {
        NGUITools.SetActiveSelf(gameObject, true);

        status = Status.NONE;

        UpdateData();
    }

    /// <summary>
    /// Example at 60 fps: holding plus passes the 0.2 s threshold after about 13 frames, then adds
    /// about 16.7 per frame (1000 × 1/60) until release.
    /// </summary>
    void Update()
    {
		if(status == Status.MINUS_PRESS || status == Status.PLUS_PRESS)
		{
			timePress += Time.deltaTime;
			if(timePress > threshold)
			{
				if(status == Status.PLUS_PRESS)
				{
					status = Status.PLUS_HOVER;
				}
				else
				{
					status = Status.MINUS_HOVER;
				}
			}
		}
		else
		{
			// Reset whenever no press is pending, so each new press measures its hold time from
			// zero.
			timePress = 0;
		}

		if(status == Status.MINUS_HOVER || status == Status.PLUS_HOVER)
        {
            // Scaling by frame time keeps the rate at 1000 coins per second regardless of frame
            // rate.
            float value = Time.deltaTime * VALUE_PER_SECOND;

			if(status == Status.MINUS_HOVER)
            {
                Minus(value);
            }
            else
            {
                Plus(value);
            }
        }
    }

    public void UpdateData()
    {
        // Reopening the popup always starts the pending amount at zero.
        currentDonation = 0;

        lb_myCoin.text = GetMyCoin().ToString();
        lb_maxCoinCanDonate.text = string.Format(LocalizationText.GUILD_DONATION_POPUP_NOTICE_1, GetMaxCoinCanDonate());
        lb_availableAmountDonate.text = string.Format(LocalizationText.GUILD_DONATION_POPUP_NOTICE_2, GetAvailableCoinCanDonate());

		UpdateButtonStatus();
        UpdateGuildCoinText();
        UpdateDonation();
    }

    public void UpdateGuildCoinText()
    {
        lb_guildCoin.text = GetGuildCoin().ToString();
    }

    void UpdateButtonStatus()
    {
		ButtonState buttonState = GetButtonState();

		// Both disabled states share one sprite and colour; only the tooltip on Confirm tells them
		// apart.
		string spriteName = buttonState == ButtonState.AVAILABLE ? "btn_bg" : "btn_bg_disable";
		Color color = buttonState == ButtonState.AVAILABLE ? color_active : color_deactive;

		UISprite sprite = btn_confirm.GetComponent<UISprite>();
		sprite.spriteName = spriteName;
		btn_confirm.GetComponentInChildren<UILabel>().color = color;
    }

	ButtonState GetButtonState()
	{
		// Checked first, so when both limits are used up the guild-limit tooltip wins.
		if(GetAvailableCoinCanDonate() <= 0)
		{
			return ButtonState.MAX_GUILD_DONATE;
		}

		if(GetMaxCoinCanDonate() <= 0)
		{
			return ButtonState.MAX_USER_DONATE;
		}

		return ButtonState.AVAILABLE;
	}

    void UpdateDonation()
    {
        lb_coinDonate.text = ((int)currentDonation).ToString();
    }

    int GetMyCoin()
    {
        return Service.Get<UserData>().GetGuildCoin();
    }

    int GetMaxCoinCanDonate()
    {
        // Floored at 0, so a user who has already donated more than the daily maximum gets 0
        // rather than a negative limit.
        return Mathf.Max(0, GuildUtils.MaxGuildCoinDonatePerDay() - Service.Get<UserData>().userGuildData.donatedCoin);
    }

    int GetAvailableCoinCanDonate()
    {
        return GuildUtils.GetGuildAvailableDonation(Service.Get<UserData>().userGuildData.joinedGuild);
    }

    int GetGuildCoin()
    {
        return (int)Service.Get<UserData>().userGuildData.joinedGuild.gc;
    }

    void Plus(float value)
    {
        // Clamps in turn to own coins, daily allowance and guild capacity, so the result is the
        // smallest of the three; with 500 coins, 300 allowance and 1000 capacity a value of 400
        // ends at 300.
        currentDonation += value;

        if(currentDonation > GetMyCoin())
        {
            currentDonation = GetMyCoin();
        }
        if(currentDonation > GetMaxCoinCanDonate())
        {
            currentDonation = GetMaxCoinCanDonate();
        }
        if(currentDonation > GetAvailableCoinCanDonate())
        {
            currentDonation = GetAvailableCoinCanDonate();
        }

        UpdateDonation();
    }

    void Minus(float value)
    {
        // Re-applies the upper limits, which may have dropped since the last change, then floors
        // at 0; 50 minus 100 gives 0.
        currentDonation -= value;

        if(currentDonation > GetMyCoin())
        {
            currentDonation = GetMyCoin();
        }
        if(currentDonation > GetMaxCoinCanDonate())
        {
            currentDonation = GetMaxCoinCanDonate();
        }
        if(currentDonation > GetAvailableCoinCanDonate())
        {
            currentDonation = GetAvailableCoinCanDonate();
        }
        if(currentDonation < 0)
        {
            currentDonation = 0;
        }

        UpdateDonation();
    }

    void ClickPlus(GameObject o)
    {
        Plus(VALUE_PER_CLICK);
    }

    void ClickMinus(GameObject o)
    {
        Minus(VALUE_PER_CLICK);
    }

    /// <summary>
    /// A press starts a hold only from NONE, so pressing plus while minus is held is ignored; any
    /// release resets to NONE and stops the continuous change.
    /// </summary>
    void PlusHover(GameObject o, bool isPress)
    {
		if(isPress)
		{
			if(status == Status.NONE)
			{
				status = Status.PLUS_PRESS;
			}
		}
		else
		{
			status = Status.NONE;
		}
    }

	void MinusHover(GameObject o, bool isPress)
    {
		if(isPress)
		{
			if(status == Status.NONE)
			{
				status = Status.MINUS_PRESS;
			}
		}
		else
		{
			status = Status.NONE;
		}
    }

	/// <summary>
	/// Re-evaluates the limits at click time instead of relying on the button sprite, so a
	/// disabled-looking button shows the matching tooltip.
	/// </summary>
	void Confirm(GameObject o)
	{
		ButtonState state = GetButtonState();
		switch(state)
		{
			case ButtonState.AVAILABLE:
				ClickConfirmAvailable(o);
				break;

			case ButtonState.MAX_GUILD_DONATE:
				Service.Get<SignalManager>().showTooltipAtPositionSignal.Dispatch(new ShowTooltipAtPositionParameter(LocalizationText.GUILD_DONATION_POPUP_NOTICE_4, new Vector3(0, 20, 0), o, 3));
				break;

			case ButtonState.MAX_USER_DONATE:
				Service.Get<SignalManager>().showTooltipAtPositionSignal.Dispatch(new ShowTooltipAtPositionParameter(LocalizationText.GUILD_DONATION_POPUP_NOTICE_3, new Vector3(0, 20, 0), o, 3));
				break;
		}
	}

	void ClickConfirmAvailable(GameObject o)
	{
		// Any amount below 1 counts as zero after truncation, such as 0.6; the error popup's OK
		// dispatches the re-show signal so the user can adjust the amount.
		if((int)currentDonation <= 0)
		{
			EventDelegate onClickOKDelegate = new EventDelegate(delegate {
				Service.Get<SignalManager>().reShowGuildDonationPopupSignal.Dispatch();
			});

			Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(LocalizationText.DONATE_COIN_NEED_MORE_ZERO, LocalizationText.OK, onClickOKDelegate, ErrorPopupPriority.DEFAULT));
		}
		else
		{
			Guild guild = Service.Get<UserData>().userGuildData.joinedGuild;
			
			string noteQuestion = String.Format(LocalizationText.ARE_YOU_WANT_DONATE_GUILD_COIN, (int)currentDonation, guild.name);
			
			// These handlers run when the dialog is answered; No re-shows the popup, and Yes reads
			// currentDonation at that moment, truncating it to int before dispatching.
			EventDelegate onClickNoDelegate = new EventDelegate(delegate
			{
				Service.Get<SignalManager>().reShowGuildDonationPopupSignal.Dispatch();
			});
			
			EventDelegate onClickYesDelegate = new EventDelegate(delegate {
				Service.Get<SignalManager>().sendDonateGuildCoinSignal.Dispatch((int)currentDonation);
			});
			
			ConfirmPopupParameter confirmPopupParameter = new ConfirmPopupParameter(string.Empty, noteQuestion, onClickNoDelegate, onClickYesDelegate, LocalizationText.CANCEL_UPCASE, LocalizationText.CONFIRM_UPCASE);
			Service.Get<SignalManager>().showConfirmPopupSignal.Dispatch(confirmPopupParameter);
		}
	}
}
