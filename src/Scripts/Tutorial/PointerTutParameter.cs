using rot.core.base_logic;

// A tutorial stage that points at a button (found through its TutAnchorView); pressing that button completes the stage.
public class PointerTutParameter : ITutParameter
{
	public TutType type { get; set; }
	public string tittle { get; set; }
	public float delayEnable { get; set; }

	public TutAnchorObject anchor;
	public int width = 100;
	public int height = 100;
	public PointerShapeTye shape = PointerShapeTye.HAND;
	public bool canDrag;
	public bool clone;

	public PointerTutParameter(TutAnchorObject anchor)
	{
		type = TutType.POINTER;
		this.anchor = anchor;
		tittle = string.Empty;
	}

	public PointerTutParameter SetSize(int width, int height)
	{
		this.width = width;
		this.height = height;
		return this;
	}

	public PointerTutParameter SetShape(PointerShapeTye shape)
	{
		this.shape = shape;
		return this;
	}

	// The player may drag from the pointed widget (the joystick) instead of only pressing it.
	public PointerTutParameter SetCanDrag()
	{
		canDrag = true;
		return this;
	}

	// The pointed button is shown above the tutorial mask as a copy.
	public PointerTutParameter SetClone()
	{
		clone = true;
		return this;
	}

	public PointerTutParameter SetTittle(string tittle)
	{
		this.tittle = tittle;
		return this;
	}
}
