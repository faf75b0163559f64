/*
 * Holds the data for showing one tutorial dialog: the name and content given to the constructor,
 * the NPC and its anchor, callbacks for completion and skip, and a flag for what happens on
 * completion.
 */
using UnityEngine;
using rot.tutorial;
using rot.main.story;

public class ShowDialogParameter {
	public string name = "Empty";
	public string content = "Empty";
    public TutorialNpc npc;
	public NpcAnchor anchor;
	public EventDelegate onComplete;
	public EventDelegate onSkip;
	public bool disableWhenComplete;

	/// <summary>
	/// Both strings overwrite the "Empty" defaults.
	/// </summary>
	public ShowDialogParameter(string nameLocalize, string contentLocalize) {
		this.name = nameLocalize;
		this.content = contentLocalize;	
	}
}
