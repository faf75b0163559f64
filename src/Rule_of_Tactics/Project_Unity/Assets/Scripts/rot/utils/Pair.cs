namespace rot.utils
{
	// Two values kept together (a map cell's x and z, …).
	public class Pair<TKey, TValue>
	{
		public TKey Key;
		public TValue Value;

		public Pair(TKey key, TValue value)
		{
			Key = key;
			Value = value;
		}
	}
}
