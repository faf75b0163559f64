/*
 * Mediator that forwards guild suggestion arrays from UpdateGuildSuggestionSignal to the view's
 * UpdateData, adding the listener on register and removing it on remove.
 */
using Assets.Scripts.net.model.userdata;
using rot.main.base_components;
using strange.extensions.mediation.impl;
namespace rot.main.guild
{
	public class GuildJoinUIMediator : Mediator
	{
		[Inject]
		public GuildJoinUIView view
		{
			get;
			set;
		}
		[Inject]
		public UpdateGuildSuggestionSignal updateGuildSuggestionSignal
		{
			get;
			set;
		}
		public override void OnRegister()
		{
			this.updateGuildSuggestionSignal.AddListener(new System.Action<MinimalGuild[]>(this.view.UpdateData));
		}
		public override void OnRemove()
		{
			this.updateGuildSuggestionSignal.RemoveListener(new System.Action<MinimalGuild[]>(this.view.UpdateData));
		}
		private void OnDestroy()
		{
		}
	}
}
