using Artemis.Interface;
using RVO;

namespace rot.main.components
{
	// Ties an entity to its agent in the RVO simulator; MovementSystem writes the preferred velocity and reads the position back.
	public class AgentComponent : IComponent
	{
		public Agent agent;
		int distractCount;

		public AgentComponent(UnityEngine.Vector3 pos, float radius, float maxSpeed)
		{
			int id = Simulator.Instance.addAgent(new RVO.Vector2(pos.x, pos.z));
			agent = Simulator.Instance.agents_[id];
			agent.radius_ = radius;
			agent.maxSpeed_ = maxSpeed;
		}

		public void SetTimeHorizon(float timeHorizon)
		{
			if (agent != null)
				agent.timeHorizon_ = timeHorizon;
		}

		public void SetAgentPos(UnityEngine.Vector3 pos)
		{
			if (agent == null)
				return;
			agent.position_ = new RVO.Vector2(pos.x, pos.z);
			agent.velocity_ = new RVO.Vector2();
		}

		public void ClearPrefVelocity()
		{
			if (agent != null)
				agent.prefVelocity_ = new RVO.Vector2();
		}

		// frozen or rooted: stands like a wall brick that others walk around
		public void LockAgent()
		{
			if (agent != null)
				agent.locked_ = true;
		}

		public void UnlockAgent()
		{
			if (agent != null)
				agent.locked_ = false;
		}

		// leaves the crowd for a while (dash, jump): others neither avoid nor push it
		public void TemporaryDistractAgent()
		{
			if (agent != null && distractCount++ == 0)
				Simulator.Instance.agents_.Remove(agent);
		}

		public void ReattractAgent()
		{
			if (agent != null && distractCount > 0 && --distractCount == 0 && !Simulator.Instance.agents_.Contains(agent))
				Simulator.Instance.agents_.Add(agent);
		}

		public void DestroyAgent()
		{
			if (agent == null)
				return;
			Simulator.Instance.agents_.Remove(agent);
			agent = null;
		}
	}
}
