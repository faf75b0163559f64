/*
 * One-shot MonoBehaviour: on Start it dispatches the open map editor signal from the SignalManager
 * held in Service. It then destroys its own GameObject, so each placed instance sends the request
 * once.
 */
using drataTo.Utils;
using drataTo.Utils.Core;
using no.mad.common;
using rot.main.@event;
using rot.main.facebook;
using rot.main.mediator;
using rot.main.input;
using rot.main.logic.network;
using rot.main.signals;
using rot.main.gamestate;
using rot.main.view;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.command.impl;
using rot.main.logic.entitysystem;
using strange.extensions.mediation.impl;
using rot.main.metrics;
using rot.main.datamanager;
using rot.main.data;
using manager;
using rot.main.logic;
using rot.utils;
using rot.main.data.config;
using rot.main.data.model;
using rot.main.data.iap;
using rot.main.logic.constant;
using UnityEngine;

public class MapEditorStart : MonoBehaviour
{
    public MapEditorStart()
    {
    }

    void Start()
    {
        Service.Get<SignalManager>().openMapEditorSignal.Dispatch();
        // Destroying the GameObject also removes this component, so Start does not run again for
        // it.
        Destroy(gameObject);
    }
}
