using System.Collections.Generic;

namespace RVO
{
	// One moving disc of the simulation; computes its new velocity by ORCA (optimal reciprocal collision avoidance).
	public class Agent
	{
		public int id_;
		public Vector2 position_;
		public Vector2 prefVelocity_;
		public Vector2 velocity_;
		public Vector2 newVelocity_;
		public float radius_ = 0.4f;
		public float maxSpeed_ = 2f;
		public float neighborDist_ = 3f;
		public int maxNeighbors_ = 10;
		public float timeHorizon_ = 1f;
		public bool locked_;

		internal readonly List<KeyValuePair<float, Agent>> agentNeighbors_ = new List<KeyValuePair<float, Agent>>();
		readonly List<Line> orcaLines_ = new List<Line>();

		internal void computeNeighbors(KdTree tree)
		{
			agentNeighbors_.Clear();
			if (maxNeighbors_ > 0)
			{
				float rangeSq = RVOMath.sqr(neighborDist_);
				tree.computeAgentNeighbors(this, ref rangeSq);
			}
		}

		internal void insertAgentNeighbor(Agent agent, ref float rangeSq)
		{
			if (agent == this)
				return;
			float distSq = RVOMath.absSq(position_ - agent.position_);
			if (distSq >= rangeSq)
				return;
			if (agentNeighbors_.Count == maxNeighbors_)
			{
				if (distSq >= agentNeighbors_[maxNeighbors_ - 1].Key)
					return;
				agentNeighbors_.RemoveAt(maxNeighbors_ - 1);
			}
			int i = agentNeighbors_.Count;
			while (i > 0 && agentNeighbors_[i - 1].Key > distSq)
				--i;
			agentNeighbors_.Insert(i, new KeyValuePair<float, Agent>(distSq, agent));
			if (agentNeighbors_.Count == maxNeighbors_)
				rangeSq = agentNeighbors_[maxNeighbors_ - 1].Key;
		}

		internal void computeNewVelocity(float timeStep)
		{
			orcaLines_.Clear();
			if (maxSpeed_ <= 0f || locked_)
			{
				newVelocity_ = new Vector2();
				return;
			}
			float invTimeHorizon = timeHorizon_ > RVOMath.RVO_EPSILON ? 1f / timeHorizon_ : 1f / timeStep;
			for (int i = 0; i < agentNeighbors_.Count; ++i)
			{
				Agent other = agentNeighbors_[i].Value;
				Vector2 relPos = other.position_ - position_;
				Vector2 relVel = velocity_ - other.velocity_;
				float distSq = RVOMath.absSq(relPos);
				float combinedRadius = radius_ + other.radius_;
				float combinedRadiusSq = RVOMath.sqr(combinedRadius);
				// a standing neighbour (wall brick, chest, portal) does not dodge: take the whole avoidance
				float share = other.maxSpeed_ <= 0f || other.locked_ ? 1f : 0.5f;
				Line line;
				Vector2 u;
				if (distSq > combinedRadiusSq)
				{
					// no collision yet: nearest point on the truncated velocity-obstacle cone
					Vector2 w = relVel - invTimeHorizon * relPos;
					float wLengthSq = RVOMath.absSq(w);
					float dotProduct = w * relPos;
					if (dotProduct < 0f && RVOMath.sqr(dotProduct) > combinedRadiusSq * wLengthSq)
					{
						float wLength = (float)System.Math.Sqrt(wLengthSq);
						Vector2 unitW = w / wLength;
						line.direction = new Vector2(unitW.y_, -unitW.x_);
						u = (combinedRadius * invTimeHorizon - wLength) * unitW;
					}
					else
					{
						float leg = (float)System.Math.Sqrt(distSq - combinedRadiusSq);
						if (RVOMath.det(relPos, w) > 0f)
							line.direction = new Vector2(relPos.x_ * leg - relPos.y_ * combinedRadius, relPos.x_ * combinedRadius + relPos.y_ * leg) / distSq;
						else
							line.direction = -new Vector2(relPos.x_ * leg + relPos.y_ * combinedRadius, -relPos.x_ * combinedRadius + relPos.y_ * leg) / distSq;
						u = (relVel * line.direction) * line.direction - relVel;
					}
				}
				else
				{
					// already overlapping: push apart within one time step
					float invTimeStep = 1f / timeStep;
					Vector2 w = relVel - invTimeStep * relPos;
					float wLength = RVOMath.abs(w);
					Vector2 unitW = wLength > RVOMath.RVO_EPSILON ? w / wLength : new Vector2(1f, 0f);
					line.direction = new Vector2(unitW.y_, -unitW.x_);
					u = (combinedRadius * invTimeStep - wLength) * unitW;
				}
				line.point = velocity_ + share * u;
				orcaLines_.Add(line);
			}
			Vector2 result = new Vector2();
			int failed = linearProgram2(orcaLines_, maxSpeed_, prefVelocity_, false, ref result);
			if (failed < orcaLines_.Count)
				linearProgram3(orcaLines_, failed, maxSpeed_, ref result);
			newVelocity_ = result;
		}

		internal void update(float timeStep)
		{
			velocity_ = newVelocity_;
			position_ += velocity_ * timeStep;
		}

		// best velocity on one line, inside the speed circle and the earlier lines
		static bool linearProgram1(IList<Line> lines, int lineNo, float radius, Vector2 optVelocity, bool directionOpt, ref Vector2 result)
		{
			float dotProduct = lines[lineNo].point * lines[lineNo].direction;
			float discriminant = RVOMath.sqr(dotProduct) + RVOMath.sqr(radius) - RVOMath.absSq(lines[lineNo].point);
			if (discriminant < 0f)
				return false;
			float sqrtDisc = (float)System.Math.Sqrt(discriminant);
			float tLeft = -dotProduct - sqrtDisc;
			float tRight = -dotProduct + sqrtDisc;
			for (int i = 0; i < lineNo; ++i)
			{
				float denominator = RVOMath.det(lines[lineNo].direction, lines[i].direction);
				float numerator = RVOMath.det(lines[i].direction, lines[lineNo].point - lines[i].point);
				if (System.Math.Abs(denominator) <= RVOMath.RVO_EPSILON)
				{
					if (numerator < 0f)
						return false;
					continue;
				}
				float t = numerator / denominator;
				if (denominator >= 0f)
					tRight = System.Math.Min(tRight, t);
				else
					tLeft = System.Math.Max(tLeft, t);
				if (tLeft > tRight)
					return false;
			}
			float tPick;
			if (directionOpt)
				tPick = optVelocity * lines[lineNo].direction > 0f ? tRight : tLeft;
			else
			{
				tPick = lines[lineNo].direction * (optVelocity - lines[lineNo].point);
				if (tPick < tLeft) tPick = tLeft;
				if (tPick > tRight) tPick = tRight;
			}
			result = lines[lineNo].point + tPick * lines[lineNo].direction;
			return true;
		}

		// velocity nearest to optVelocity satisfying all lines; returns the index of the first line that failed
		static int linearProgram2(IList<Line> lines, float radius, Vector2 optVelocity, bool directionOpt, ref Vector2 result)
		{
			if (directionOpt)
				result = optVelocity * radius;
			else if (RVOMath.absSq(optVelocity) > RVOMath.sqr(radius))
				result = RVOMath.normalize(optVelocity) * radius;
			else
				result = optVelocity;
			for (int i = 0; i < lines.Count; ++i)
			{
				if (RVOMath.det(lines[i].direction, lines[i].point - result) > 0f)
				{
					Vector2 tempResult = result;
					if (!linearProgram1(lines, i, radius, optVelocity, directionOpt, ref result))
					{
						result = tempResult;
						return i;
					}
				}
			}
			return lines.Count;
		}

		// when no velocity satisfies every line: the one that violates them least
		static void linearProgram3(IList<Line> lines, int beginLine, float radius, ref Vector2 result)
		{
			float distance = 0f;
			for (int i = beginLine; i < lines.Count; ++i)
			{
				if (RVOMath.det(lines[i].direction, lines[i].point - result) <= distance)
					continue;
				List<Line> projLines = new List<Line>();
				for (int j = 0; j < i; ++j)
				{
					Line line;
					float determinant = RVOMath.det(lines[i].direction, lines[j].direction);
					if (System.Math.Abs(determinant) <= RVOMath.RVO_EPSILON)
					{
						if (lines[i].direction * lines[j].direction > 0f)
							continue;
						line.point = 0.5f * (lines[i].point + lines[j].point);
					}
					else
					{
						line.point = lines[i].point + (RVOMath.det(lines[j].direction, lines[i].point - lines[j].point) / determinant) * lines[i].direction;
					}
					line.direction = RVOMath.normalize(lines[j].direction - lines[i].direction);
					projLines.Add(line);
				}
				Vector2 tempResult = result;
				if (linearProgram2(projLines, radius, new Vector2(-lines[i].direction.y_, lines[i].direction.x_), true, ref result) < projLines.Count)
					result = tempResult;
				distance = RVOMath.det(lines[i].direction, lines[i].point - result);
			}
		}
	}
}
