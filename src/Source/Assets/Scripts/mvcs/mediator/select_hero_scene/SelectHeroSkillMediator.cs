/*
 * Passes each selected skill type to the view's OnUnselect, so a skill view hides its selector
 * effect when another type is picked; OnDestroy removes the listener.
 */
using strange.extensions.mediation.impl;
using rot.main.signals;

public class SelectHeroSkillMediator : Mediator 
{
	[Inject]
	public SelectHeroSkillView view { get; set; }

	[Inject]
	public OnSelectSkillInfoSignal onSelectSkillInfoSignal { get; set; }

	public override void OnRegister ()
	{
		onSelectSkillInfoSignal.AddListener(OnSelectSkill);
	}
	
	public override void OnRemove ()
	{
		onSelectSkillInfoSignal.RemoveListener(OnSelectSkill);
	}
	
	void OnDestroy()
	{
		OnRemove();
	}

	void OnSelectSkill (SKillBaseInfoType type)
	{
		view.OnUnselect(type);
	}
}
