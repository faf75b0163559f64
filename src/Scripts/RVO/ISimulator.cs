using System.Collections.Generic;
using rot.main.datamanager;

namespace RVO
{
	public interface ISimulator
	{
		IList<Agent> agents_ { get; set; }
		bool isResetWorker { get; set; }
		void ResetAgents();
		void Clear();
		void Initialization(MapData mapData);
		int addAgent(Vector2 position, float customTimeHorizon = -1);
		float doStep(float deltaTime);
		bool[,] FindWalkableArea(MapData mapData);
	}
}
