using System;

namespace rot.effectEditor
{
	// Balls gathering on a target (trajectory ConcentrateInSelf / ConcentrateInTarget).
	[Serializable]
	public class ConcentrateInfo
	{
		public int numOfBalls;
		public float delayBeforeConcentrate;
		public float delayUncertainty;
		public float minRangeFromTarget;
		public float maxRangeFromTarget;
	}
}
