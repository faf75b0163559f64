using rot.net;
using rot.main.datamanager;
using UnityEngine;
using System.Collections.Generic;

namespace RVO {
	/**
	 * <summary>Contains functions and data affecting the behavior of agents and
	 * obstacles, as well as the simulation itself.</summary>
	 *
	 * <remarks>To run a simulation, set all the desired parameters and call
	 * doStep() repeatedly.</remarks>
	 */
	public class SimpleSimulator : ISimulator {
		/// <summary>
		/// mapdata is null and agents_ is unset until Initialization runs, so doStep and
		/// getNumAgents need it first.
		/// </summary>
		private MapData mapdata;
		private bool isInitialized;

		public SimpleSimulator() {
			/* No work necessary. Just making explicit the default constructor. */
		}
		public IList<Agent> agents_ { get; set; }
		public bool isResetWorker { get; set; }
		public KdTree kdTree_ { get; set; }
		public float timeStep_ { get; set; }

		public IList<Obstacle> obstacles_ { get; set; }

		/**
		 * <summary>Clears the simulation. Needs to be called when 1. start new game </summary>
		 */
		public void ResetAgents() {
			// Agent ids restart at 0 afterwards, because addAgent uses the list count.
			agents_ = new List<Agent>();
		}
		public  void Clear() {
			
		}
		
		public void Initialization(MapData mapData) {
			mapdata = mapData;
			// Only the first call creates the agent list, the tree and the 0.1 time step. Later
			// calls swap the map and keep existing agents.
			if (!isInitialized) {
				agents_ = new List<Agent>();
				kdTree_ = new KdTree();
				timeStep_ = 0.1f;
				isInitialized = true;
			}
			isResetWorker = true;
		}

		public int GetNumWorkers() {
			// No worker threads are used, so the count is always 0.
			return 0;
		}

		public void SetNumWorkers(int numWorkers) {
		}
		/**
		 * <summary>Returns the count of agents in the simulation.</summary>
		 *
		 * <returns>The count of agents in the simulation.</returns>
		 *
		 * <seealso cref="addAgent" />
		 */
		public int getNumAgents() {
			return agents_.Count;
		}

		/**
		 * <summary>Adds a new agent to the simulation.</summary>
		 *
		 * <returns>The number of the created agent.</returns>
		 *
		 * <param name="position">The two-dimensional starting position of
		 * this agent.</param>
		 *
		 * <seealso cref="getNumAgents" />
		 */
		public int addAgent(Vector2 position, float customTimeHorizon = -1) {
			Agent a = new Agent();
			a.position_ = position;
			// An agent's id equals its list index as long as agents are only appended.
			a.id_ = agents_.Count;
			agents_.Add(a);
			isResetWorker = true;
			return agents_.Count - 1;
		}

		/**
		 * <summary>Agent defaults are not used by this simulator.</summary>
		 */
		public void setAgentDefaults(float neighborDist, int maxNeighbors, float timeHorizon, float timeHorizonObst, float radius, float maxSpeed, Vector2 velocity) {
			
		}

		/**
		 * <summary>Moves each agent along its preferred velocity and undoes
		 * the move where the map height at the new position is above zero.</summary>
		 *
		 * <returns>Always 0.</returns>
		 */
		public float doStep(float deltaTime) {
			// Agents never see each other. Each moves by prefVelocity*deltaTime, and the move is
			// undone when the map height there is above 0. For example, (1,1) with velocity (2,0)
			// and step 0.5 tries (2,1) and stays at (1,1) if blocked.
			for (int a = 0; a < agents_.Count; ++a) {
				agents_[a].position_ += agents_[a].prefVelocity_ * deltaTime;
				// not allow out of field or into obstacle
				if (mapdata.Height(agents_[a].position_.x_, agents_[a].position_.y_) > 0) {
					agents_[a].position_ -= agents_[a].prefVelocity_ * deltaTime;
				}
			}
			return 0;

		}

		/**
		 * <summary>Obstacles are not used by this simulator.</summary>
		 *
		 * <returns>Always 0.</returns>
		 */
		public int addObstacle(IList<Vector2> vertices) {
			return 0;
		}

		/**
		 * <summary>Obstacles are not used by this simulator.</summary>
		 */
		public void processObstacles() {
			
		}

		/**
		 * <summary>Returns an empty walkable area.</summary>
		 */
		public bool[,] FindWalkableArea(MapData mapData) {
			// A 0 by 0 array, so any index into it throws.
			return new bool[0,0];
		}
	};
}
