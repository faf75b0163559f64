/*
 * Declares a MonoBehaviour with no fields whose Start and Update callbacks have empty bodies, so
 * it runs no logic.
 */
using UnityEngine;
using drataTo.Utils.Core;
using drataTo.Utils.Core.DesignPattern.servicelocator;
using drataTo.Utils.Core.DesignPattern.command;
using rot.main;
using rot.main.datamanager;
using rot.config;
using rot.net;
using rot.net.model;
using rot.sharelib.dataManager.user;
using rot.dataManager;

public class FormationInfoPopupMediator : MonoBehaviour {

	void Start ()
	{
	}

	void Update ()
	{
	}
}
