/*
 * Once Start runs, sets the game mode to daily and then dispatches the daily dungeon start signal,
 * then destroys the host GameObject so this one-shot trigger does not linger.
 */
using UnityEngine;
using Artemis.Manager;
using Artemis.Interface;
using Artemis.System;
using rot.effectEditor;
using rot.main.components;
using rot.main.datamanager;
using rot.main.signals;
using rot.main.systems;
using rot.main.commands;
using rot.main.systems.timeManip;
using rot.main.components.timeManip;
using drataTo.Utils.Core;
using rot.datas;
using rot.main.Facebook;
using rot.main.Analytics;

namespace rot.main
{
    public class DailyDungeonStart : MonoBehaviour
    {
        void Start()
        {
            Service.Get<SignalManager>().changeGameModeSignal.Dispatch(GameMode.DAILY);
            Service.Get<SignalManager>().startDailyDungeonSignal.Dispatch();
            Destroy(gameObject);
        }
    }
}
