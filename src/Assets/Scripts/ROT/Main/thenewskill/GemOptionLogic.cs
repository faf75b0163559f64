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

		public void UpdateData(float chance, float power, float duration, float cooldown)
		{
			this.chance = chance;
			this.power = power;
			this.duration = duration;
			this.maxCD = cooldown;
		}
	}
}
