/*
 * Sets PlayerPrefsX's private key from SystemInfo.deviceUniqueIdentifier, so the key is tied to
 * the device running the game.
 */
using strange.extensions.command.impl;
using UnityEngine;
using rot;
using rot.ai;
using rot.main.controller;
using rot.main.logic;

namespace rot.command
{
    class InitGameEngineCmd : Command
    {
        public InitGameEngineCmd ()
        {
        }

        [Inject]
        public GameEngine engine {
            get;
            set;
        }

        [Inject]
        public rot.main.signals.ChangeGraphicsSettingSignal graphicsSignal {
            get;
            set;
        }

        public override void Execute ()
        {
			PlayerPrefsX.SetPrivateKey (SystemInfo.deviceUniqueIdentifier);
        }
    }
}
