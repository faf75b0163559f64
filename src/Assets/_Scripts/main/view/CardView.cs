/*
 * Displays one inventory slot as a hero card, an empty slot, a locked slot or a hidden anonymous
 * card. Show fills the card from HeroCollectData through InventoryTools.ShowCard and records
 * collectID and type, while Lock and ShowAnonymous clear collectData and switch the background.
 * ActiveObj is the shared step that toggles every detail widget, and SetBg routes background
 * changes through a UIButton when one is present. Awake registers OnClickCard on the card's own
 * GameObject, and subclasses override it to react to taps.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;
using UnityEngine;

public class CardView : BaseInventoryItemView
{
    private const string SLOT_EMPTY = "slotEmpty";
    private const string CARD_BG = "cardBg";
    private const string LOCK_BG = "card_bg_lock";

    public UILabel enchant;
    public UISprite bg_quality;
    public UISprite icon;
    public UISprite icon_support;
    public UISprite inUse;
    public UISprite icon_top;
    public UILabel lv;
    public UILabel name;
    public UISprite star;

    /// <summary>
    /// Id of the shown hero, or -1 for an empty slot; Lock and ShowAnonymous leave it unchanged, so
    /// IsShowCollectData keeps matching the last hero passed to Show.
    /// </summary>
    [HideInInspector] public int collectID;
    [HideInInspector] public CardViewType type;
    /// <summary>
    /// Slot number assigned from outside and returned by GetSlot.
    /// </summary>
    [HideInInspector] public int index;

    private UISprite bg;
    /// <summary>
    /// Overlay sprites created on the first ShowAnonymous call and reused afterwards; they stay
    /// null until then, which is why ActiveObj checks them.
    /// </summary>
    private UISprite icon_anonymous;
    private UISprite icon_random;

    void Awake()
    {
        bg = GetComponent<UISprite>();
        UIEventListener.Get(gameObject).onClick += OnClickCard;
    }

    public void Show(HeroCollectData data)
    {
        NGUITools.SetActive(icon_top.gameObject, false);
        collectData = data;
        if (data != null)
        {
            ActiveObj(true);
            collectID = data.collectID;
            type = CardViewType.EQUIP;
            InventoryTools.ShowCard(data, Service.Get<UserData>().dungeonTeamID, lv, name, enchant, icon, bg_quality, icon_support, inUse, icon_top, star);
            SetBg(CARD_BG);
            // ShowCard receives inUse as well, but Show always leaves it hidden afterwards.
            NGUITools.SetActive(inUse.gameObject, false);
        }
        else
        {
            ActiveObj(false);
            collectID = -1;
            type = CardViewType.EMPTY;
            SetBg(SLOT_EMPTY);
        }
    }

    /// <summary>
    /// The anonymous card (hide all the hero).
    /// </summary>
    public void ShowAnonymous()
    {
        collectData = null;
        ActiveObj(false);
        if (icon_anonymous != null)
        {
            NGUITools.SetActive(icon_anonymous.gameObject, true);
        }
        else
        {
            // Added to the card's own GameObject using the background's atlas; depths 3 and 4
            // stack the second overlay above the first.
            icon_anonymous = NGUITools.AddSprite(gameObject, bg.atlas, "hinhnhanvat");
            icon_anonymous.MakePixelPerfect();
            icon_anonymous.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
            icon_anonymous.depth = 3;
        }

        if (icon_random != null)
        {
            NGUITools.SetActive(icon_random.gameObject, true);
        }
        else
        {
            icon_random = NGUITools.AddSprite(gameObject, bg.atlas, "dau hoi");
            icon_random.MakePixelPerfect();
            icon_random.transform.localPosition = new Vector3(3f,0f,0f);
            icon_random.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
            icon_random.depth = 4;
        }
        bg.spriteName = "khungnhanvat";
    }
    public void Lock()
    {
        collectData = null;
        ActiveObj(false);
        type = CardViewType.LOCK;
        SetBg(LOCK_BG);
    }
    void SetBg(string spriteName)
    {
        // With a UIButton on the background its normalSprite is set instead, because the button
        // swaps spriteName by its state and would bring back its own normal sprite.
        UIButton btn = bg.GetComponent<UIButton>();
        if(btn != null)
        {
            btn.normalSprite = spriteName;
        }
        else
        {
            bg.spriteName = spriteName;
        }
    }

    void ActiveObj(bool active)
    {
        NGUITools.SetActive(name.gameObject, active);
        NGUITools.SetActive(lv.gameObject, active);
        NGUITools.SetActive(star.gameObject, active);
        NGUITools.SetActive(icon.gameObject, active);
        NGUITools.SetActive(enchant.gameObject, active);
        NGUITools.SetActive(icon_support.gameObject, active);
        NGUITools.SetActive(inUse.gameObject, active);
        if(bg_quality)
        {
            NGUITools.SetActive(bg_quality.gameObject, active);
        }
        // The anonymous overlays are hidden whether active is true or false, so any Show or Lock
        // call removes them.
        if (icon_anonymous)
        {
            NGUITools.SetActive(icon_anonymous.gameObject, false);
        }
        if (icon_random)
        {
            NGUITools.SetActive(icon_random.gameObject, false);
        }
    }

    public bool IsShowCollectData(int collectID)
    {
        bool result = this.collectID == collectID;
        return result;
    }

    protected virtual void OnClickCard(GameObject o)
    {

    }

    public override int GetSlot()
    {
        return index;
    }
}
