using System;

// One attack animation's timing, in frames of AttackComboData.FPS: the frame the hit lands,
// and the frames between which the attacker moves forward by distance.
[Serializable]
public class AnimationData
{
	public int damageFrame;
	public int movingFrameStart;
	public int movingFrameEnd;
	public float distance;
}
