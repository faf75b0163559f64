using UnityEngine;

// The tutorial dungeon's settings (ScriptableObjectController hands it to ScriptableObjectData.tutorialConfig):
// the cells the leader is led to, the sizes of the areas that count as reaching them, and the boss's HP percentages
// at which the next part of the tutorial starts.
public class TutorialConfig : ScriptableObject
{
	public bool enableCheat;
	public Vector2 firstCellTarget;
	public Vector2 secondCellTarget;
	public Vector2 thirsttCellTarget;
	public Vector2 firstTargetPointCollide = new Vector2(4, 4);
	public Vector2 secondTargetPointCOllide = new Vector2(4, 4);
	public float bossHpThreshold1 = 70;
	public float bossHpThreshold2 = 40;
}
