using System.Collections.Generic;

// The team formations (Config/ArenaTeamFormationConfig): each formation puts the team's five slots on cells
// of the field; each cell raises or lowers attack, defense and hp by a percent. Enhancing a formation (its
// levels and their price) strengthens those percents by the level's buffRate.
public class ArenaTeamFormationConfig
{
	public Dictionary<string, FormationInfo> formations = new Dictionary<string, FormationInfo>();
	public Dictionary<string, ArenaFormationPosition> positions = new Dictionary<string, ArenaFormationPosition>();
	public Dictionary<string, FormationEnhanceRequirements> enhanceRequirements = new Dictionary<string, FormationEnhanceRequirements>();

	public FormationInfo GetArenaTeamFormation(int formationId)
	{
		foreach (FormationInfo info in formations.Values)
		{
			if (info.ID == formationId)
			{
				return info;
			}
		}
		return null;
	}

	public ArenaFormationPosition GetPosition(int cell)
	{
		foreach (ArenaFormationPosition position in positions.Values)
		{
			if (position.cell == cell)
			{
				return position;
			}
		}
		return new ArenaFormationPosition { cell = cell };
	}

	public FormationEnhanceRequirements GetEnhanceRequirements(int level)
	{
		foreach (FormationEnhanceRequirements requirements in enhanceRequirements.Values)
		{
			if (requirements.level == level)
			{
				return requirements;
			}
		}
		return null;
	}

	// The formation's attack and defense percents, summed over its cells, at an enhance level.
	public FormationEnhanceStats GetEnhanceStats(int formationId, int level)
	{
		FormationEnhanceStats stats = new FormationEnhanceStats();
		FormationInfo formation = GetArenaTeamFormation(formationId);
		if (formation == null || formation.cells == null)
		{
			return stats;
		}
		FormationEnhanceRequirements enhance = GetEnhanceRequirements(level);
		double rate = 1.0 + (enhance != null ? enhance.buffRate / 100.0 : 0.0);
		foreach (int cell in formation.cells)
		{
			ArenaFormationPosition position = GetPosition(cell);
			stats.atkBonus += position.atkPW * rate;
			stats.defBonus += position.defPW * rate;
		}
		return stats;
	}
}

public class FormationEnhanceStats
{
	public double atkBonus;
	public double defBonus;
}

public class FormationInfo
{
	public int ID { get; set; }
	// the cell of each team slot
	public List<int> cells { get; set; }
}

public class ArenaFormationPosition
{
	public int cell { get; set; }
	public double atkPW { get; set; }
	public double defPW { get; set; }
	public double maxHP { get; set; }
}

public class FormationEnhanceRequirements
{
	public int level { get; set; }
	public int gold { get; set; }
	// percent by which this level strengthens the formation's cell percents
	public double buffRate { get; set; }
}
