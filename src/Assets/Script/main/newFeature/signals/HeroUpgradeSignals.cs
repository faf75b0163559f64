/*
 * Signals for hero combine and upgrade materials, declared in the global namespace; the pairs that
 * take an int and an EventDelegate hand listeners a callback alongside the int.
 */
using strange.extensions.signal.impl;
using UnityEngine;
using Sfs2X.Entities.Data;

//Check combine hero
public class CheckCombineRequiredSignal : Signal<int>
{
}

//others
public class AddCombineMaterialSignal : Signal<int, EventDelegate>
{
}
public class AddHeroUpgradeMaterialSignal : Signal<int, EventDelegate>
{
}
public class RemoveHeroUpgradeMaterialSignal : Signal<int>
{
}
public class ClickUpgradeSignal : Signal
{
}
