using UnityEngine;
using Artemis;
using Artemis.Manager;
using drataTo.Utils.Core.Signals;
using drataTo.Utils.Core;
using rot.main.systems;
using rot.main.init;
using rot.main;
namespace rot.effectEditor
{
	/// <summary>
	/// EnvironmentBehavior is used to 
	/// 1. Load Required Config
	/// 2. Register Systems
	/// 3. update Entity world and systems
	/// </summary>
	public class EnvironmentBehavior : MonoBehaviour {

		/// <summary>
		/// The entity world. It is singleton pattern
		/// </summary>
		public EntityWorld entityWorld;

        public ConfigManager cfm;
	
        // Turn On
		void Awake()
		{

			// Registered with Service so other code can fetch the world. Awake runs before any
			// Start, so the systems exist before other scripts use them.
			entityWorld = new EntityWorld();
			Service.Set<EntityWorld>(entityWorld);
	
			//init system
			SkillSystem skillSystem = new SkillSystem(true);
			// Both systems run synchronously in the Draw loop, with the skill system given the
			// value 1 and movement the value 2.
			entityWorld.SystemManager.SetSystem(skillSystem, GameLoopType.Draw, 1, ExecutionType.Synchronous);
			MovementSystemLite movementSystem = new MovementSystemLite(true);
			entityWorld.SystemManager.SetSystem(movementSystem, GameLoopType.Draw, 2, ExecutionType.Synchronous);
			GameObject pool = (GameObject)((Instantiate(Resources.Load("ObjectPool"))) as GameObject);

            
            // An existing serializer is kept; JSON is registered only if none was set.
            if (!Service.IsSet<ISerialization>()) {
                
                Service.Set<ISerialization>(new JsonSerialization());

            }

            cfm = new ConfigManager();
			
		}
		// Update is called once per frame
		void Update () {
			
            entityWorld.Update(Time.deltaTime);
		}
	
		void OnDestroy() {
			
		}

	}
}
