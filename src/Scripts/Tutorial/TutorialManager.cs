using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;
using UnityEngine;

// Runs the tutorial (made by InitDataManager). Screens, popups and battle steps Dispatch the TutorialKey of what just
// happened; a group that isn't done and whose first stage waits for that key starts, and a running group goes on with
// its stage that waits for it. A dialog stage is shown through ShowStoryLineDialogSignal and completes when the dialog
// is clicked through; a pointer stage completes when its marked button is pressed (or the screen it leads to comes).
// The user's tutorial progress holds the ids of the done groups and steps.
public class TutorialManager
{
	public const int MAP_1_1_TRIGGER = 1;
	public const int MAP_1_2_TRIGGER = 2;
	public const int STEP_SELECT_LEADER = 1;
	public const int ARENA_TUT_GROUP = 9;
	public const int CRUSADE_TUT_GROUP = 10;

	private readonly SortedDictionary<int, ITutorialGroup> groups = new SortedDictionary<int, ITutorialGroup>();
	private readonly HashSet<int> completed = new HashSet<int>();

	private ITutorialGroup activeGroup;
	private int activeId = -1;
	private int index;
	private bool running;
	private GameObject hookedAnchor;
	private bool listensAnchors;

	public TutorialManager()
	{
		Service.Set<TutorialManager>(this);
		LoadGroups();
	}

	// The groups are the TutorialGroupN classes that the game holds.
	private void LoadGroups()
	{
		Type[] types;
		try
		{
			types = typeof(ITutorialGroup).Assembly.GetTypes();
		}
		catch (System.Reflection.ReflectionTypeLoadException e)
		{
			types = Array.FindAll(e.Types, t => t != null);
		}
		for (int i = 0; i < types.Length; i++)
		{
			Type t = types[i];
			if (t.IsAbstract || !typeof(ITutorialGroup).IsAssignableFrom(t))
			{
				continue;
			}
			int id = TutorialTools.GetGroupId(t);
			if (id >= 0 && !groups.ContainsKey(id))
			{
				groups.Add(id, (ITutorialGroup)Activator.CreateInstance(t, t.Name));
			}
		}
	}

	public void LoadTutorialProgress(int[] progress)
	{
		ForceStopTutorial();
		completed.Clear();
		if (progress != null)
		{
			completed.UnionWith(progress);
		}
	}

	public bool IsComplete(int step)
	{
		return completed.Contains(step);
	}

	// A group the game doesn't hold can't be played, so it stands in nobody's way.
	public bool IsCompleteGroup(int groupId)
	{
		return completed.Contains(groupId) || !groups.ContainsKey(groupId);
	}

	public bool IsCompleteBasicTut()
	{
		return IsComplete(STEP_SELECT_LEADER);
	}

	public bool IsCompleteArenaTut()
	{
		return IsCompleteGroup(ARENA_TUT_GROUP);
	}

	public bool IsCompleteCrusadeTut()
	{
		return IsCompleteGroup(CRUSADE_TUT_GROUP);
	}

	public bool IsInTutorial()
	{
		return activeGroup != null;
	}

	public TutorialStage CurrentStage
	{
		get { return activeGroup != null && index < activeGroup.Stages.Count ? activeGroup.Stages[index] : null; }
	}

	public void Dispatch(TutorialKey key)
	{
		if (activeGroup != null)
		{
			List<TutorialStage> stages = activeGroup.Stages;
			if (running)
			{
				if (!(CurrentStage.parameter is PointerTutParameter) || index + 1 >= stages.Count || stages[index + 1].key != key)
				{
					return;
				}
				CompleteStage(CurrentStage);
			}
			if (activeGroup != null && !running && index < stages.Count && stages[index].key == key)
			{
				StartStage();
			}
			return;
		}

		foreach (KeyValuePair<int, ITutorialGroup> pair in groups)
		{
			ITutorialGroup group = pair.Value;
			if (completed.Contains(pair.Key) || group.Stages.Count == 0 || group.Stages[0].key != key || !group.Condition())
			{
				continue;
			}
			if (group.IsErrorData())
			{
				Debug.Log("Tutorial " + group.name + " passed over: the user's data can't carry it");
				completed.Add(pair.Key);
				continue;
			}
			activeGroup = group;
			activeId = pair.Key;
			index = 0;
			StartStage();
			return;
		}
	}

	public void NextStage(ITutorialGroup group, TutorialStage stage)
	{
		if (group != activeGroup)
		{
			return;
		}
		int i = group.Stages.IndexOf(stage);
		if (i < 0)
		{
			return;
		}
		if (running)
		{
			running = false;
			Unhook();
		}
		index = i + 1;
		if (index >= group.Stages.Count)
		{
			FinishGroup();
		}
		else if (group.Stages[index].key == stage.key)
		{
			StartStage();
		}
	}

	// The player is done with the shown stage.
	public void CompleteStage(TutorialStage stage)
	{
		if (!running || stage != CurrentStage)
		{
			return;
		}
		running = false;
		Unhook();
		ITutorialGroup group = activeGroup;
		int before = index;
		stage.Complete();
		if (activeGroup == group && index == before && !running)
		{
			index++;
			if (index >= group.Stages.Count)
			{
				FinishGroup();
			}
		}
	}

	public void ForceStopTutorial()
	{
		Unhook();
		activeGroup = null;
		activeId = -1;
		running = false;
		index = 0;
	}

	private void FinishGroup()
	{
		completed.Add(activeId);
		ForceStopTutorial();
	}

	private void StartStage()
	{
		TutorialStage stage = CurrentStage;
		running = true;
		stage.Start();
		if (!running || stage != CurrentStage)
		{
			return;
		}

		DialogTutParameter dialog = stage.parameter as DialogTutParameter;
		if (dialog != null)
		{
			ShowDialogParameter parameter = new ShowDialogParameter(Localization.Get(dialog.NameKey), Localization.Get(dialog.ContentKey));
			parameter.npc = dialog.npc;
			parameter.disableWhenComplete = dialog.disableWhenComplete == TutDisableWhenComplete.ENABLE;
			parameter.onComplete = new EventDelegate(() => CompleteStage(stage));
			parameter.onSkip = parameter.onComplete;
			SignalManager signals = Service.Get<SignalManager>();
			if (signals != null)
			{
				signals.showStoryLineDialogSignal.Dispatch(parameter);
			}
			return;
		}

		if (stage.parameter is PointerTutParameter)
		{
			ListenAnchors();
			HookPointer();
		}
	}

	private void ListenAnchors()
	{
		SignalManager signals = Service.Get<SignalManager>();
		if (!listensAnchors && signals != null && signals.updateTutAnchorObjectSignal != null)
		{
			listensAnchors = true;
			signals.updateTutAnchorObjectSignal.AddListener(HookPointer);
		}
	}

	// Hooks the pointed widget's press (called again when the screens' anchors change).
	public void HookPointer()
	{
		PointerTutParameter pointer = running && CurrentStage != null ? CurrentStage.parameter as PointerTutParameter : null;
		if (pointer == null)
		{
			return;
		}
		GameObject anchor = TutorialTools.GetAnchorObj(pointer.anchor);
		if (anchor == null || anchor == hookedAnchor)
		{
			return;
		}
		Unhook();
		hookedAnchor = anchor;
		UIEventListener.Get(anchor).onClick += OnPointerPressed;
		UIEventListener.Get(anchor).onPress += OnPointerDown;
	}

	private void Unhook()
	{
		if (hookedAnchor != null)
		{
			UIEventListener.Get(hookedAnchor).onClick -= OnPointerPressed;
			UIEventListener.Get(hookedAnchor).onPress -= OnPointerDown;
		}
		hookedAnchor = null;
	}

	private void OnPointerPressed(GameObject go)
	{
		CompleteStage(CurrentStage);
	}

	// A widget dragged rather than clicked (the joystick) completes its stage when it is first pressed.
	private void OnPointerDown(GameObject go, bool pressed)
	{
		PointerTutParameter pointer = running && CurrentStage != null ? CurrentStage.parameter as PointerTutParameter : null;
		if (pressed && pointer != null && pointer.canDrag)
		{
			CompleteStage(CurrentStage);
		}
	}
}
