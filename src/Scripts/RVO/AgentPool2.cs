namespace RVO
{
	// Hands out simulator agents for wall bricks and other standing blockers.
	public class AgentPool2
	{
		static readonly AgentPool2 instance = new AgentPool2();

		public static AgentPool2 Instance { get { return instance; } }

		public ISimulator sim { get { return Simulator.Instance; } }

		public int GetAgent(float x, float z, float groundDepth)
		{
			int id = sim.addAgent(new Vector2(x, z), 0f);
			Agent a = sim.agents_[id];
			a.maxSpeed_ = 0f;
			a.prefVelocity_ = new Vector2();
			return id;
		}
	}
}
