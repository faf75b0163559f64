using Artemis;
using rot.effectEditor;

namespace rot.main.thenewskill
{
	// A passive given by an equipment's gem option: its chance, power, duration and cooldown come from the equipment's skill stats.
	public class GemOptionLogic : PassiveRoutine
	{
		public float chance;
		public float power;
		public float duration;

		public GemOptionLogic(Entity self, EntityAbilities abilities, PassiveData3 data) : base(self, abilities, data)
		{
		}

		// The equipment's skill stats are doubles.
		public void UpdateData(double chance, double power, double duration, double cooldown)
		{
			this.chance = (float)chance;
			this.power = (float)power;
			this.duration = (float)duration;
			this.maxCD = (float)cooldown;
		}
	}
}
