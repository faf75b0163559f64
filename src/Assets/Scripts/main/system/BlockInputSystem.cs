using Artemis;
using Artemis.System;
using rot.main.components;

namespace rot.main.systems
{
	// While a character's input is shut entirely (BlockInputComponent.ForceBlockInput with blockAllInput: knocked
	// back, stunned by a cut-scene …), the inputs already queued on it are dropped instead of being played later.
	public class BlockInputSystem : EntityProcessingSystem
	{
		public BlockInputSystem() : base(Aspect.All(typeof(BlockInputComponent), typeof(AttackComponent)))
		{
		}

		public override void Process(Entity entity)
		{
			if (entity.GetComponent<BlockInputComponent>().IsBlockingAll)
				entity.GetComponent<AttackComponent>().inputQueue.Clear();
		}
	}
}
