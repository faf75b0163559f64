using System.Collections.Generic;

namespace RVO
{
	// Two-dimensional k-d tree over the agents, rebuilt each step, to find each agent's nearest neighbours.
	public class KdTree
	{
		struct Node
		{
			public int begin, end, left, right;
			public float minX, maxX, minY, maxY;
		}

		Agent[] agents_ = new Agent[0];
		Node[] nodes_ = new Node[0];
		const int MAX_LEAF_SIZE = 10;

		public void buildAgentTree(IList<Agent> agents)
		{
			if (agents_.Length != agents.Count)
			{
				agents_ = new Agent[agents.Count];
				nodes_ = new Node[agents.Count == 0 ? 0 : 2 * agents.Count - 1];
			}
			for (int i = 0; i < agents.Count; ++i)
				agents_[i] = agents[i];
			if (agents_.Length > 0)
				build(0, agents_.Length, 0);
		}

		void build(int begin, int end, int node)
		{
			nodes_[node].begin = begin;
			nodes_[node].end = end;
			float minX = agents_[begin].position_.x_, maxX = minX, minY = agents_[begin].position_.y_, maxY = minY;
			for (int i = begin + 1; i < end; ++i)
			{
				Vector2 p = agents_[i].position_;
				if (p.x_ < minX) minX = p.x_;
				if (p.x_ > maxX) maxX = p.x_;
				if (p.y_ < minY) minY = p.y_;
				if (p.y_ > maxY) maxY = p.y_;
			}
			nodes_[node].minX = minX; nodes_[node].maxX = maxX; nodes_[node].minY = minY; nodes_[node].maxY = maxY;
			if (end - begin <= MAX_LEAF_SIZE)
				return;
			bool vertical = maxX - minX > maxY - minY;
			float split = vertical ? 0.5f * (maxX + minX) : 0.5f * (maxY + minY);
			int left = begin, right = end;
			while (left < right)
			{
				while (left < right && (vertical ? agents_[left].position_.x_ : agents_[left].position_.y_) < split)
					++left;
				while (right > left && (vertical ? agents_[right - 1].position_.x_ : agents_[right - 1].position_.y_) >= split)
					--right;
				if (left < right)
				{
					Agent t = agents_[left]; agents_[left] = agents_[right - 1]; agents_[right - 1] = t;
					++left; --right;
				}
			}
			if (left == begin) { ++left; }
			if (left == end) { --left; }
			nodes_[node].left = node + 1;
			nodes_[node].right = node + 2 * (left - begin);
			build(begin, left, nodes_[node].left);
			build(left, end, nodes_[node].right);
		}

		public void computeAgentNeighbors(Agent agent, ref float rangeSq)
		{
			if (agents_.Length > 0)
				query(agent, ref rangeSq, 0);
		}

		float distSqToBox(Agent agent, int node)
		{
			Vector2 p = agent.position_;
			float dx = System.Math.Max(0f, nodes_[node].minX - p.x_) + System.Math.Max(0f, p.x_ - nodes_[node].maxX);
			float dy = System.Math.Max(0f, nodes_[node].minY - p.y_) + System.Math.Max(0f, p.y_ - nodes_[node].maxY);
			return dx * dx + dy * dy;
		}

		void query(Agent agent, ref float rangeSq, int node)
		{
			if (nodes_[node].end - nodes_[node].begin <= MAX_LEAF_SIZE)
			{
				for (int i = nodes_[node].begin; i < nodes_[node].end; ++i)
					agent.insertAgentNeighbor(agents_[i], ref rangeSq);
				return;
			}
			int l = nodes_[node].left, r = nodes_[node].right;
			float dl = distSqToBox(agent, l), dr = distSqToBox(agent, r);
			int first = dl < dr ? l : r, second = dl < dr ? r : l;
			float d1 = dl < dr ? dl : dr, d2 = dl < dr ? dr : dl;
			if (d1 < rangeSq)
			{
				query(agent, ref rangeSq, first);
				if (d2 < rangeSq)
					query(agent, ref rangeSq, second);
			}
		}
	}
}
