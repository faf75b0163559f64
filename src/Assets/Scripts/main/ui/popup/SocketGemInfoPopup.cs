using UnityEngine;

// A socket gem's card: icon, name, main stat and option. Stands as a popup of its own or inside the equip and
// added-gem popups; the two compare results (main stat, option) against another gem show as green/red arrows.
public class SocketGemInfoPopup : BasePopup
{
	public UISprite icon;
	public UISprite qualityBg;
	public UILabel lbName;
	public UILabel lbStats;
	public UILabel lbOption;
	public UISprite statsCompare;
	public UISprite optionCompare;
	public GameObject btnClose;

	private GemCollectData gem;

	protected override void Awake()
	{
		base.Awake();
		if (btnClose != null)
		{
			UIEventListener.Get(btnClose).onClick += Hide;
		}
	}

	public GemCollectData GetGem()
	{
		return gem;
	}

	public void Show(GemCollectData gem, int[] comparer)
	{
		NGUITools.SetActive(gameObject, true);
		this.gem = gem;
		GemData data = gem.GetData();
		lbName.text = Utils.GetSocketGemName(data.stats);
		icon.spriteName = Utils.GetSocketGemIcon(data.stats, icon);
		qualityBg.spriteName = Utils.GetSocketGemQualityBg(data.stats.grade);
		EquipmentPropertyInfo[] properties = EquipmentTools.GetPropertiesInfo(data.stats);
		lbStats.text = properties.Length > 0 ? properties[0].name + " +" + properties[0].value + properties[0].unit : string.Empty;
		lbOption.text = data.GetOptionContent();
		ShowCompare(statsCompare, comparer != null && comparer.Length > 0 ? comparer[0] : 0);
		ShowCompare(optionCompare, comparer != null && comparer.Length > 1 ? comparer[1] : 0);
	}

	private static void ShowCompare(UISprite arrow, int result)
	{
		if (arrow == null)
		{
			return;
		}
		NGUITools.SetActive(arrow.gameObject, result != 0);
		arrow.spriteName = result > 0 ? "arrow_up" : "arrow_down";
		arrow.color = result > 0 ? Color.green : Color.red;
	}
}
