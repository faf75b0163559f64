/*
 * Mediator with no members of its own; all behaviour comes from Mediator.
 */
using rot.main.data;
using rot.main.login;
using strange.extensions.mediation.impl;
using rot.main.datamanager;
using rot.main.models;
using rot.main.signals;

public class AccountSettingContainerMediator : Mediator
{
}
