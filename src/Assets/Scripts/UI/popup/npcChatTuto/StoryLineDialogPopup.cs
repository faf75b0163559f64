using UnityEngine;

// The NPC dialog of the tutorial and the story lines: one line at a time (ShowDialogParameter); the next button runs
// the line's onComplete (the popup stays up for the line that follows unless disableWhenComplete), skip runs onSkip.
public class StoryLineDialogPopup : BasePopup
{
	public UILabel lb_name;
	public UILabel lb_content;
	public GameObject btn_next;
	public GameObject btn_skip;
	public NpcView[] npcs;
	public GameObject leftAnchor;
	public GameObject rightAnchor;

	private ShowDialogParameter parameter;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btn_next).onClick += Next;
		UIEventListener.Get(btn_skip).onClick += Skip;
	}

	public void Show(ShowDialogParameter parameter)
	{
		this.parameter = parameter;
		NGUITools.SetActive(gameObject, true);
		lb_name.text = parameter.name;
		lb_content.text = parameter.content;
		if (npcs != null)
		{
			for (int i = 0; i < npcs.Length; i++)
			{
				if (npcs[i] != null)
				{
					NGUITools.SetActive(npcs[i].gameObject, npcs[i].npc == parameter.npc);
				}
			}
		}
		NGUITools.SetActive(leftAnchor, parameter.anchor == rot.main.story.NpcAnchor.LEFT);
		NGUITools.SetActive(rightAnchor, parameter.anchor == rot.main.story.NpcAnchor.RIGHT);
		NGUITools.SetActive(btn_skip, parameter.onSkip != null);
	}

	void Next(GameObject o)
	{
		ShowDialogParameter shown = parameter;
		if (shown == null)
		{
			return;
		}
		parameter = null;
		if (shown.disableWhenComplete)
		{
			Hide();
		}
		if (shown.onComplete != null)
		{
			shown.onComplete.Execute();
		}
	}

	void Skip(GameObject o)
	{
		ShowDialogParameter shown = parameter;
		if (shown == null)
		{
			return;
		}
		parameter = null;
		Hide();
		if (shown.onSkip != null)
		{
			shown.onSkip.Execute();
		}
	}

	protected override void BackPopup(GameObject o)
	{
	}
}
