using System.Collections;
using System.Collections.Generic;

// Sorts a list in place by quicksort with the comparer it was made with: a plain IComparer, or an inventory
// CollectDataComparer (the list then holds ICollectData).
public class QuickSort
{
	private readonly IComparer comparer;
	private readonly IComparer<ICollectData> collectComparer;

	public QuickSort(IComparer comparer)
	{
		this.comparer = comparer;
	}

	public QuickSort(IComparer<ICollectData> comparer)
	{
		collectComparer = comparer;
	}

	public void Sort(IList list)
	{
		if (list == null || list.Count < 2 || (comparer == null && collectComparer == null))
		{
			return;
		}
		Sort(list, 0, list.Count - 1);
	}

	private int Compare(object x, object y)
	{
		return comparer != null ? comparer.Compare(x, y) : collectComparer.Compare((ICollectData)x, (ICollectData)y);
	}

	private void Sort(IList list, int low, int high)
	{
		while (low < high)
		{
			object pivot = list[(low + high) / 2];
			int i = low;
			int j = high;
			while (i <= j)
			{
				while (Compare(list[i], pivot) < 0)
				{
					i++;
				}
				while (Compare(list[j], pivot) > 0)
				{
					j--;
				}
				if (i <= j)
				{
					object t = list[i];
					list[i] = list[j];
					list[j] = t;
					i++;
					j--;
				}
			}
			if (j - low < high - i)
			{
				Sort(list, low, j);
				low = i;
			}
			else
			{
				Sort(list, i, high);
				high = j;
			}
		}
	}
}
