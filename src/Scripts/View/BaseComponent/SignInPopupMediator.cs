/*
 * Empty mediator for the social data warning popup; it adds no behaviour.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class SelectSocialDataWarningPopupMediator : Mediator
{
}
