/*
 * Branches a projectile step on a condition that is evaluated every frame. The condition is either
 * a delegate called with the owning entity or a fixed boolean. For the chosen branch, Process
 * returns the branch delegate's result if one is set, otherwise the branch module's Process
 * result, otherwise a default. The constructors cover each pairing of condition kind with a
 * delegate or module for each branch, plus one that takes only a condition.
 */
using UnityEngine;
using Artemis;

namespace rot.main.pmodule
{
	public class PFConditionModule : IProjectileModule 
	{
		/// <summary>
		/// Shared signature for the condition and the branch actions; each call receives the entity
		/// stored in self.
		/// </summary>
		public delegate bool BoolFunc(Entity e);
		Entity self;
		public PFConditionModule.BoolFunc Condition;
		public PFConditionModule.BoolFunc methodWhenTrue;
		public PFConditionModule.BoolFunc methodWhenFalse;
		public IProjectileModule moduleWhenTrue;
		public IProjectileModule moduleWhenFalse;
		/// <summary>
		/// Read only while Condition is null; it defaults to true.
		/// </summary>
		public bool ConditionFixedValue = true;
		public PFConditionModule(Entity self, bool ConditionFixedValue, PFConditionModule.BoolFunc methodWhenTrue, PFConditionModule.BoolFunc methodWhenFalse)
		{
			this.self = self;
			this.ConditionFixedValue = ConditionFixedValue;
			this.methodWhenTrue = methodWhenTrue;
			this.methodWhenFalse = methodWhenFalse;
		}
		public PFConditionModule(Entity self, bool ConditionFixedValue, IProjectileModule moduleWhenTrue, IProjectileModule moduleWhenFalse)
		{
			this.self = self;
			this.ConditionFixedValue = ConditionFixedValue;
			this.moduleWhenTrue = moduleWhenTrue;
			this.moduleWhenFalse = moduleWhenFalse;
		}
		public PFConditionModule(Entity self, bool ConditionFixedValue, PFConditionModule.BoolFunc methodWhenTrue, IProjectileModule moduleWhenFalse)
		{
			this.self = self;
			this.ConditionFixedValue = ConditionFixedValue;
			this.methodWhenTrue = methodWhenTrue;
			this.moduleWhenFalse = moduleWhenFalse;
		}
		public PFConditionModule(Entity self, bool ConditionFixedValue, IProjectileModule moduleWhenTrue, PFConditionModule.BoolFunc methodWhenFalse)
		{
			this.self = self;
			this.ConditionFixedValue = ConditionFixedValue;
			this.moduleWhenTrue = moduleWhenTrue;
			this.methodWhenFalse = methodWhenFalse;
		}
		public PFConditionModule(Entity self, PFConditionModule.BoolFunc Condition, PFConditionModule.BoolFunc methodWhenTrue, PFConditionModule.BoolFunc methodWhenFalse)
		{
			this.self = self;
			this.Condition = Condition;
			this.methodWhenTrue = methodWhenTrue;
			this.methodWhenFalse = methodWhenFalse;
		}
		public PFConditionModule(Entity self, PFConditionModule.BoolFunc Condition, IProjectileModule moduleWhenTrue, IProjectileModule moduleWhenFalse)
		{
			this.self = self;
			this.Condition = Condition;
			this.moduleWhenTrue = moduleWhenTrue;
			this.moduleWhenFalse = moduleWhenFalse;
		}
		public PFConditionModule(Entity self, PFConditionModule.BoolFunc Condition, PFConditionModule.BoolFunc methodWhenTrue, IProjectileModule moduleWhenFalse)
		{
			this.self = self;
			this.Condition = Condition;
			this.methodWhenTrue = methodWhenTrue;
			this.moduleWhenFalse = moduleWhenFalse;
		}
		public PFConditionModule(Entity self, PFConditionModule.BoolFunc Condition, IProjectileModule moduleWhenTrue, PFConditionModule.BoolFunc methodWhenFalse)
		{
			this.self = self;
			this.Condition = Condition;
			this.moduleWhenTrue = moduleWhenTrue;
			this.methodWhenFalse = methodWhenFalse;
		}
		public PFConditionModule(Entity self, PFConditionModule.BoolFunc Condition)
		{
			this.self = self;
			this.Condition = Condition;
		}
		/// <summary>
		/// Only the branch modules have state to reset here, so a reused conditional restarts both
		/// paths.
		/// </summary>
		public override void Init()
		{
			if(moduleWhenTrue != null) moduleWhenTrue.Init();
			if(moduleWhenFalse != null) moduleWhenFalse.Init();
		}
		public override bool Process(float dt, ref Vector3 forwardDir, ref Vector3 posAbs, ref Vector3 movingDir) 
		{
			if(GetCondition())
			{
				// For each branch, the delegate is checked before the module, so the delegate wins
				// when both are assigned through the public fields.
				if(methodWhenTrue != null) 
				{
					return methodWhenTrue(self);
				}
				else if(moduleWhenTrue != null)
				{
					return moduleWhenTrue.Process(dt, ref forwardDir, ref posAbs, ref movingDir);
				}
				// With no action set, the true branch keeps the projectile running and the false
				// branch ends it. For example, the Condition-only constructor runs while
				// Condition(self) holds and finishes on the first frame it fails.
				return true;
			}
			else
			{
				if(methodWhenFalse != null) 
				{
					return methodWhenFalse(self);
				}
				else if(moduleWhenFalse != null)
				{
					return moduleWhenFalse.Process(dt, ref forwardDir, ref posAbs, ref movingDir);
				}
				return false;
			}

		}

		/// <summary>
		/// Condition is re-read on every call, so assigning or clearing it at runtime switches
		/// between the delegate and ConditionFixedValue.
		/// </summary>
		public bool GetCondition()
		{
			return Condition == null ? ConditionFixedValue : Condition(self);
		}
	}
}
