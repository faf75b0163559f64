/*
 * Declares an empty strange mediator with no injected members or listeners.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class ReleaseNewHeroMaterialMediator : Mediator {
}
