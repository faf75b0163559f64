// The hero config id a summon gave, and what to run when its result popup closes.
public class SummonHeroResultParameter
{
	public int id;
	public EventDelegate callback;

	public SummonHeroResultParameter(int id, EventDelegate callback)
	{
		this.id = id;
		this.callback = callback;
	}
}
