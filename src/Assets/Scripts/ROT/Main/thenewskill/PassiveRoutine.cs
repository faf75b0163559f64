using Artemis;
using rot.effectEditor;

namespace rot.main.thenewskill
{
	// Custom logic a passive hangs on a character (TheNewPassiveComponent keeps them).
	public interface INewPassiveCustomLogic
	{
	}

	// A passive skill running on one character: made by TheNewPassiveComponent from the skill script named in its data
	// (rot.main.thenewskill.<skillScript>), with a cooldown and stacks the battle HUD shows.
	public class PassiveRoutine
	{
		public Entity self;
		public EntityAbilities abilities;
		public PassiveData3 data;

		protected float currentCD;
		protected float maxCD;
		protected int stackCount;
		protected int maxStack;

		public PassiveRoutine(Entity self, EntityAbilities abilities, PassiveData3 data)
		{
			this.self = self;
			this.abilities = abilities;
			this.data = data;
			IsActive = true;
			IsEnable = true;
			if (data != null && data.skillCooldown > 0)
				maxCD = data.skillCooldown;
		}

		// False once the passive is removed or its owner is gone.
		public bool IsActive { get; set; }

		// False while a CC disables passives.
		public bool IsEnable { get; set; }

		public float GetCurrentCD()
		{
			return currentCD;
		}

		public float GetMaxCD()
		{
			return maxCD;
		}

		public int GetStackCount()
		{
			return stackCount;
		}

		public int GetMaxStack()
		{
			return maxStack;
		}
	}
}
