/*
 * Adds ForceStart, which runs the inherited spawn step immediately with fixed arguments.
 */
using Artemis.System;
using UnityEngine;
using rot.utils;
using JsonFx.Json;

namespace rot.main.systems
{
	public class GuildDungeonSpawnSystem : TimingSpawnSystem {

		public GuildDungeonSpawnSystem():base(){
		}

		public void ForceStart(){
			ProcessSpawn (777, 0.02f);
		}
	}
}
