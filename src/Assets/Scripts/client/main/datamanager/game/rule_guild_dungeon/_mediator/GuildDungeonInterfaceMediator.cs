/*
 * Bridges the guild-dungeon damage signal to its view: on registration it subscribes and
 * initialises the view, and each damage value received is shown as a whole number.
 */
using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
	public class GuildDungeonInterfaceMediator : Mediator
	{
		[Inject]
		public GuildDungeonInterfaceView view { get; set; }

		[Inject]
		public OnGuildDungeonUpdateDamageSignal damageSignal { get; set; }

		public override void OnRegister()
		{
			damageSignal.AddListener(UpdateDamage);
			view.Init();
		}

		public override void OnRemove()
		{
			base.OnRemove();
			damageSignal.RemoveListener(UpdateDamage);
		}

		void UpdateDamage(float damage)
		{
			// The cast truncates toward zero, so a damage of 12.9 displays as 12.
			view.UpdateDamage((int)damage);
		}
	}
}
