using System.Collections.Generic;
using rot.main.datamanager;

namespace RVO
{
	// The battle's crowd simulator: each step every agent picks an ORCA velocity near its preferred one,
	// then moves; a move onto a raised map cell (obstacle) is undone.
	public class RVOSimulator : ISimulator
	{
		MapData mapData_;
		float globalTime_;

		public RVOSimulator()
		{
			agents_ = new List<Agent>();
			kdTree_ = new KdTree();
		}

		public IList<Agent> agents_ { get; set; }
		public bool isResetWorker { get; set; }
		public KdTree kdTree_ { get; set; }

		public void ResetAgents()
		{
			agents_ = new List<Agent>();
			isResetWorker = true;
		}

		public void Clear()
		{
			agents_.Clear();
			globalTime_ = 0f;
			isResetWorker = true;
		}

		public void Initialization(MapData mapData)
		{
			mapData_ = mapData;
			isResetWorker = true;
		}

		public int addAgent(Vector2 position, float customTimeHorizon = -1)
		{
			Agent a = new Agent();
			a.position_ = position;
			a.id_ = agents_.Count;
			if (customTimeHorizon >= 0f)
				a.timeHorizon_ = customTimeHorizon;
			agents_.Add(a);
			isResetWorker = true;
			return a.id_;
		}

		public float doStep(float deltaTime)
		{
			if (deltaTime <= 0f)
				return globalTime_;
			kdTree_.buildAgentTree(agents_);
			for (int i = 0; i < agents_.Count; ++i)
			{
				agents_[i].computeNeighbors(kdTree_);
				agents_[i].computeNewVelocity(deltaTime);
			}
			for (int i = 0; i < agents_.Count; ++i)
			{
				Agent a = agents_[i];
				Vector2 old = a.position_;
				a.update(deltaTime);
				if (mapData_ != null && mapData_.mapBoard != null && mapData_.Height(a.position_.x_, a.position_.y_) > 0)
				{
					a.position_ = old;
					a.velocity_ = new Vector2();
				}
			}
			isResetWorker = false;
			globalTime_ += deltaTime;
			return globalTime_;
		}

		public bool[,] FindWalkableArea(MapData mapData)
		{
			bool[,] walkable = new bool[mapData.lengthX, mapData.lengthZ];
			for (int x = 0; x < mapData.lengthX; x++)
				for (int z = 0; z < mapData.lengthZ; z++)
					walkable[x, z] = mapData.Height(x, z) <= 0;
			return walkable;
		}
	}
}
