// A tutorial stage that shows an NPC's line: the text is the localization key TUT_<group>_<step>_<index>,
// the speaker's name TUT_NPC_<npc>.
public class DialogTutParameter : ITutParameter
{
	public TutType type { get; set; }
	public string tittle { get; set; }
	public float delayEnable { get; set; }

	public int group;
	public int step;
	public int index;
	public TutorialNpc npc;
	public TutDisableWhenComplete disableWhenComplete;

	public DialogTutParameter(int group, int step, int index, TutorialNpc npc, TutDisableWhenComplete disableWhenComplete)
		: this(group, step, index, npc, disableWhenComplete, string.Empty)
	{
	}

	public DialogTutParameter(int group, int step, int index, TutorialNpc npc, TutDisableWhenComplete disableWhenComplete, string tittle)
	{
		type = TutType.DIALOG;
		this.group = group;
		this.step = step;
		this.index = index;
		this.npc = npc;
		this.disableWhenComplete = disableWhenComplete;
		this.tittle = tittle;
	}

	public string ContentKey
	{
		get { return "TUT_" + group + "_" + step + "_" + index; }
	}

	public string NameKey
	{
		get { return "TUT_NPC_" + npc; }
	}
}
