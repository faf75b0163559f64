using System;
using System.Collections.Generic;
using UnityEngine;
using rot.main.view;

// The tutorial's lookups: the widget marked by a TutAnchorView of a type, and a group's id from its class name.
public static class TutorialTools
{
	private static readonly List<TutAnchorView> anchors = new List<TutAnchorView>();

	public static void AddAnchor(TutAnchorView view)
	{
		if (!anchors.Contains(view))
		{
			anchors.Add(view);
		}
	}

	public static void RemoveAnchor(TutAnchorView view)
	{
		anchors.Remove(view);
	}

	// The last shown widget marked with the type (an anchor on a hidden screen is passed over when a shown one exists).
	public static GameObject GetAnchorObj(TutAnchorObject type)
	{
		anchors.RemoveAll(a => a == null);
		GameObject found = null;
		for (int i = 0; i < anchors.Count; i++)
		{
			if (anchors[i].type != type)
			{
				continue;
			}
			if (anchors[i].gameObject.activeInHierarchy || found == null)
			{
				found = anchors[i].gameObject;
			}
		}
		return found;
	}

	// TutorialGroup7 -> 7.
	public static int GetGroupId(Type groupType)
	{
		string name = groupType.Name;
		int start = name.Length;
		while (start > 0 && char.IsDigit(name[start - 1]))
		{
			start--;
		}
		return start < name.Length ? int.Parse(name.Substring(start)) : -1;
	}
}
