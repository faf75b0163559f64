// Stand-in for the Artemis entity system: Bag<T>, the growable list that groups and managers hand out (working replacement).
using System;
using System.Collections;
using System.Collections.Generic;

namespace Artemis.Utils
{
	public class Bag<T> : IEnumerable<T>
	{
		T[] items;
		int count;

		public Bag() : this(16)
		{
		}

		public Bag(int capacity)
		{
			items = new T[capacity > 0 ? capacity : 1];
		}

		public int Count
		{
			get { return count; }
		}

		public bool IsEmpty
		{
			get { return count == 0; }
		}

		public T this[int index]
		{
			get { return Get(index); }
		}

		public T Get(int index)
		{
			if (index < 0 || index >= count)
				throw new ArgumentOutOfRangeException("index");
			return items[index];
		}

		public void Add(T item)
		{
			if (count == items.Length)
				Array.Resize(ref items, items.Length * 2);
			items[count++] = item;
		}

		public void AddRange(Bag<T> other)
		{
			if (other == null)
				return;
			for (int i = 0, n = other.count; i < n; i++)
				Add(other.items[i]);
		}

		public bool Contains(T item)
		{
			return IndexOf(item) >= 0;
		}

		public void Clear()
		{
			Array.Clear(items, 0, count);
			count = 0;
		}

		internal bool Remove(T item)
		{
			int i = IndexOf(item);
			if (i < 0)
				return false;
			count--;
			Array.Copy(items, i + 1, items, i, count - i);
			items[count] = default(T);
			return true;
		}

		int IndexOf(T item)
		{
			EqualityComparer<T> cmp = EqualityComparer<T>.Default;
			for (int i = 0; i < count; i++)
			{
				if (cmp.Equals(items[i], item))
					return i;
			}
			return -1;
		}

		public IEnumerator<T> GetEnumerator()
		{
			for (int i = 0; i < count; i++)
				yield return items[i];
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
