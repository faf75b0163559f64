/*
 * Reuses PvPLoadMapAndCharacterCmd for crusade without overriding anything, so crusade map and
 * character loading behaves exactly like the PvP command.
 */
using Artemis;
using Artemis.System;
using drataTo.Utils;
using rot.common.lib.support.scene;
using rot.main.components;
using rot.main.datamanager;
using rot.main.gamestate;
using rot.main.loadscene;
using rot.main.loadscene.action.characters;
using rot.main.loadscene.action.maps;
using rot.main.signals;
using rot.main.states.loading_scene;
using rot.main.systems;
using strange.extensions.command.impl;
using UnityEngine;

public class CrusadeLoadMapAndCharacterCmd : PvPLoadMapAndCharacterCmd
{
    public CrusadeLoadMapAndCharacterCmd()
    {
    }
}
