/*
 * Lets the player pick how many of one scroll to sell, from zero up to the held quantity, and
 * shows the gold that amount yields. The count is a float, currentScrollSell, which every input
 * path writes and clamps: typed text, single plus and minus clicks, holding those buttons, and the
 * max button. Each path then calls UpdateCurrentScrollSell, which truncates the count to an int
 * for display. Confirm sends the truncated count and the scroll's collect id through a signal. The
 * mediator routes the success reply to OnSellScrollSuccess, which resets the count and plays the
 * gold tween.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using rot.main.datamanager;
using drataTo.Utils.Core;
using rot.net.model.send;

public class SellScrollPopup : BasePopup
{
    public UILabel lb_pricePerScroll;
    public UILabel lb_scrollSell;
    public UILabel lb_price;
    public UILabel lb_name;
    public UILabel lb_goldReceiveAfterSell;
    public UIPlayTween tweenGoldReceive;

    public UISprite icon;
    public UIInput inputAmount;

    public GameObject btn_max;
    public GameObject btn_close;
    public GameObject btn_plus;
    public GameObject btn_minus;
    public GameObject btn_confirm;

    /// <summary>
    /// The first value is the step added by one click; the second is the number of units added per
    /// second while a button is held.
    /// </summary>
    private int VALUE_PER_CLICK = 1;  // default 1
    private int VALUE_PER_SECOND = 1; // default 1
    /// <summary>
    /// Seconds a plus or minus button must stay pressed before the count starts changing
    /// continuously.
    /// </summary>
    private float threshold = 0.2f;

    /// <summary>
    /// A float, so per-frame hold increments smaller than one can accumulate; it is truncated
    /// wherever it is shown or sent.
    /// </summary>
    private float currentScrollSell;
    private float timePress;

    /// <summary>
    /// Hold state machine: a press moves NONE to the matching *_PRESS state, Update promotes that
    /// to *_HOVER once threshold has passed, and a release returns to NONE.
    /// </summary>
    private Status status;

    enum Status
    {
        NONE,
        MINUS_HOVER,
        PLUS_HOVER,
        MINUS_PRESS,
        PLUS_PRESS
    }

    private CombineScrollCollectData data;

    protected override void Awake()
    {
        base.Awake();

        UIEventListener.Get(btn_close).onClick += Hide;
        UIEventListener.Get(btn_confirm).onClick += Confirm;
        UIEventListener.Get(btn_minus).onClick += ClickMinus;
        UIEventListener.Get(btn_plus).onClick += ClickPlus;
        UIEventListener.Get(btn_minus).onPress += MinusHover;
        UIEventListener.Get(btn_plus).onPress += PlusHover;
        UIEventListener.Get(btn_max).onClick += Max;

        // Typed text is parsed and clamped to [0, quantity]: non-numeric text counts as 0, and
        // with 12 scrolls an entry of 40 becomes 12. The field's own text is not rewritten here.
        inputAmount.onChange.Add(new EventDelegate(() =>
        {
            int value;
            if (!int.TryParse(inputAmount.value, out value))
            {
                value = 0;
            }
            if (value < 0)
            {
                value = 0;
            }

            if (value > GetMyScrollQuantity())
            {
                value = GetMyScrollQuantity();
            }
            currentScrollSell = value;
            UpdateCurrentScrollSell();
        }));

    }
    public void Show(CombineScrollCollectData scrollCollectData)
    {
        NGUITools.SetActiveSelf(gameObject, true);
        data = scrollCollectData;
        UpdateData();
    }

    /// <summary>
    /// Resets the hold state and the count to 0, then re-reads the name, icon and unit price from
    /// the stored data.
    /// </summary>
    private void UpdateData()
    {
        status = Status.NONE;
        inputAmount.arrayLimit = new UnityEngine.Vector2(0, GetMyScrollQuantity());

        currentScrollSell = 0;
        lb_name.text = Utils.GetScrollFullName(data.ID);
        icon.spriteName = Utils.GetScrollIcon(data.ID, icon);
        lb_pricePerScroll.text = string.Format(LocalizationText.PRICE_PER_SCROLL, GetSellPricePerScroll());
        UpdateCurrentScrollSell();
    }

    public void OnSellScrollSuccess(int goldReceive)
    {
        UpdateData();
        lb_goldReceiveAfterSell.text = "+" + goldReceive.ToString();
        // The gold label sits in a UITable; repositioning the table after the text changes lays it
        // out for the new width.
        NGUITools.FindInParents<UITable>(lb_goldReceiveAfterSell.gameObject).Reposition();
        tweenGoldReceive.Play(true);
    }

    private void Confirm(GameObject o)
    {
        // Nothing is sent while the truncated count is 0, e.g. a count of 0.8 built up by holding
        // plus.
        if ((int)currentScrollSell > 0)
        {
            Service.Get<SignalManager>().sendSellScrollSignal.Dispatch(new SendSellScroll(data.collectID, (int)currentScrollSell));
        }
    }

    private void ClickPlus(GameObject o)
    {
        Plus(VALUE_PER_CLICK);
    }

    private void ClickMinus(GameObject o)
    {
        Minus(VALUE_PER_CLICK);
    }

    private void PlusHover(GameObject o, bool isPress)
    {
        if (isPress)
        {
            // A press only takes effect from NONE. While one button is held, pressing the other
            // changes nothing, and releasing either one stops the change.
            if (status == Status.NONE)
            {
                status = Status.PLUS_PRESS;
            }
        }
        else
        {
            status = Status.NONE;
        }
    }

    private void MinusHover(GameObject o, bool isPress)
    {
        if (isPress)
        {
            if (status == Status.NONE)
            {
                status = Status.MINUS_PRESS;
            }
        }
        else
        {
            status = Status.NONE;
        }
    }

    private void Plus(float value)
    {
        currentScrollSell += value;

        if (currentScrollSell > GetMyScrollQuantity())
        {
            currentScrollSell = GetMyScrollQuantity();
        }

        UpdateCurrentScrollSell();
    }

    private void Minus(float value)
    {
        currentScrollSell -= value;
        // The result is clamped into [0, quantity]; the upper bound matters only when the count
        // was already above the quantity before subtracting.
        if (currentScrollSell > GetMyScrollQuantity())
        {
            currentScrollSell = GetMyScrollQuantity();
        }
        else if (currentScrollSell < 0)
        {
            currentScrollSell = 0;
        }

        UpdateCurrentScrollSell();
    }

    private void Max(GameObject o)
    {
        currentScrollSell = GetMyScrollQuantity();
        UpdateCurrentScrollSell();
    }

    private void UpdateCurrentScrollSell()
    {
        lb_scrollSell.text = ((int)currentScrollSell).ToString() + "/" + GetMyScrollQuantity().ToString();
        // The total is the truncated count times the unit price, e.g. 4 scrolls at 50 gold show
        // 200.
        lb_price.text = string.Format(LocalizationText.COIN_RECEIVE_BY_SELL_SCROLL, (int)currentScrollSell * GetSellPricePerScroll());
    }

    /// <summary>
    /// Each frame, the pressed time grows while in a *_PRESS state and resets to 0 otherwise. Once
    /// it passes threshold, the state becomes *_HOVER, which adds or removes deltaTime ×
    /// VALUE_PER_SECOND. At one unit per second, holding plus 1.5 s past the threshold raises 3 to
    /// 4.5, which is shown as 4.
    /// </summary>
    void Update()
    {
        if (status == Status.MINUS_PRESS || status == Status.PLUS_PRESS)
        {
            timePress += UnityEngine.Time.deltaTime;

            if (timePress > threshold)
            {
                if (status == Status.PLUS_PRESS)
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
            timePress = 0;
        }

        if (status == Status.MINUS_HOVER || status == Status.PLUS_HOVER)
        {
            var value = UnityEngine.Time.deltaTime * VALUE_PER_SECOND;
            if (status == Status.MINUS_HOVER)
            {
                Minus(value);
            }
            else
            {
                Plus(value);
            }
        }
    }

    private int GetMyScrollQuantity()
    {
        return data.quantity;
    }

    /// <summary>
    /// The unit price comes from the rank-up config entry for the CombineScrollMinGrade value; with
    /// no entry it is 0, so the total shown is 0 as well.
    /// </summary>
    private int GetSellPricePerScroll()
    {
        int summonGrade = InventoryTools.CombineScrollMinGrade(data);
        var item = Service.Get<ConfigManager>().GetHeroRankupConfig().GetScrollSellInfoBySummonGrade(summonGrade);

        if (item != null)
        {
            return item.sellPrice;
        }

        return 0;
    }
}
