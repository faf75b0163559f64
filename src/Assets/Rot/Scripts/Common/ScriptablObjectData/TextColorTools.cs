using UI.Huds;
using UnityEngine;

// The text colours of the interface (an asset set on ScriptableObjectController).
public class TextColorTools : ScriptableObject
{
	public TextFormatData bonusStatsColor = new TextFormatData(new Color(0.2f, 0.9f, 0.2f));
	public TextFormatData detailGroupTittle = new TextFormatData(new Color(1f, 0.85f, 0.4f), LabelType.ALL_UPPER);
	public TextFormatData scenarioKeyRequire = new TextFormatData(new Color(1f, 0.3f, 0.3f));
	public TextFormatData formationBuff = new TextFormatData(new Color(0.2f, 0.9f, 0.2f));
	public TextFormatData formationDeBuff = new TextFormatData(new Color(1f, 0.3f, 0.3f));
	public TextFormatData loadingAssetInfo = new TextFormatData(new Color(0.8f, 0.8f, 0.8f));
}
