/*
 * Shows the check-in reward list and the number of claimed gifts, and scrolls to the row of the
 * gift that can be claimed next. Awake creates one reward view per configured gift under the
 * table, and Show relies on those children being in gift order.
 */
using UnityEngine;
using rot.net;

public class CheckInPopup : BasePopup
{
    public UILabel lb_signin;
    public UITable table;

    public GameObject btn_close;

    EventDelegate onClose;

    UIScrollBar scrollBar;

    protected override void Awake()
    {
        base.Awake();
        scrollBar = GetComponentInChildren<UIScrollBar>();
        UIEventListener.Get(btn_close).onClick += Close;
        Init();
    }

    public void Show(EventDelegate onClose)
    {       
        this.onClose = onClose;        
        NGUITools.SetActive(gameObject, true);
        ShowData();
        
        var eventConfig = drataTo.Utils.Core.Service.Get<ConfigManager>().GetEventConfig();	
        int[] received = drataTo.Utils.Core.Service.Get<UserData>().eventData.checkInData.receivedGifts;
		int[] claimed = drataTo.Utils.Core.Service.Get<UserData>().eventData.checkInData.claimedGifts;

		int canClaimIndex = 0;
		for (int i = 0; i < eventConfig.checkInGifts.Count; i++)
		{
			CheckInGift gift = eventConfig.GetCheckInGift(i+1);
			CheckInRewardView rewardView = table.transform.GetChild(i).GetComponent<CheckInRewardView>();
			rewardView.Show(gift, i);
			// The claimable index is the one equal to the claimed count, provided that gift has
			// already been received. When no index qualifies, it stays at 0.
			if(i < received.Length && i == claimed.Length){
				canClaimIndex = i;
			}
		}

		// Both row numbers use integer division. With 28 gifts in 7 columns the total is 4 and
		// index 10 is row 1, so the bar is set to 0.25.
		int tmp = eventConfig.checkInGifts.Count/table.columns;
		int current = (canClaimIndex)/table.columns;
		scrollBar.value = current/(float)tmp;
    }

    void Init()
    { 
        var eventConfig = drataTo.Utils.Core.Service.Get<ConfigManager>().GetEventConfig();
        GameObject itemPref = Resources.Load<GameObject>("GUIPrefabs/Event/CheckInRewardView");
        for (int i = 0; i < eventConfig.checkInGifts.Count; i++)
        {
            NGUITools.AddChild(table.gameObject, itemPref);            
        }      
        table.Reposition();
    }

    public void ShowData()
    {
        rot.net.EventData eventData = drataTo.Utils.Core.Service.Get<UserData>().eventData;
        lb_signin.text = eventData.checkInData.claimedGifts.Length.ToString();
    }

    void Close(GameObject o)
    {
        Hide();
        if (onClose != null)
            onClose.Execute();
    }
}
