// A seeded random sequence: the server sends the seed of a battle so both sides draw the same numbers.
public class NFRandom
{
	uint state;

	public NFRandom(int seed)
	{
		state = (uint)seed;
	}

	public int Range(int min, int max)
	{
		if (max <= min)
		{
			return min;
		}
		return min + (int)(Next() * (max - min));
	}

	// A draw in [0, 1).
	public float RangeFloat()
	{
		return (float)Next();
	}

	public float RangeFloat(float min, float max)
	{
		return min + (float)Next() * (max - min);
	}

	double Next()
	{
		state = unchecked(state * 1103515245u + 12345u);
		return (state >> 8) / 16777216.0;
	}
}
