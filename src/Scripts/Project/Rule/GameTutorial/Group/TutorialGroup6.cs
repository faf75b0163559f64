/*
 * Group 6 holds only MAP_TRIGGER 4 and a fixed PREPAREDATA_STEP of 6; its constructor adds no
 * stages.
 */
using System;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.net.model;

public class TutorialGroup6 : ITutorialGroup
{
	public static int MAP_TRIGGER = 4;
	public static int PREPAREDATA_STEP = 6;

	public TutorialGroup6(String name) : base(name)
	{
	}
}
