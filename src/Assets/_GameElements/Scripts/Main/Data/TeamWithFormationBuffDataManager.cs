using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;

// A PvP team (arena, second arena, crusade, mines): who owns it and its heroes standing on the cells of a
// formation. Each member's abilities are raised or lowered by its cell's percents, strengthened by the
// formation's enhance level; a member may start with only part of its hp (SaveHp).
public class TeamWithFormationBuffDataManager : AbstractTeamDataManager
{
	public string name;
	public string avatar;
	public int level;
	public int formationID;
	public int enhanceLv;
	// the team slot of each member (the slots that hold a hero), in member order
	public List<int> arrayFormationSlot = new List<int>();

	private List<EntityAbilities> abilitiesBeforeBuff = new List<EntityAbilities>();
	private List<EntityAbilities> fullAbilities = new List<EntityAbilities>();
	private readonly Dictionary<int, float> savedHp = new Dictionary<int, float>();

	public void ChangeTeam(List<HeroData> heroes, List<int> slots, int formationID, int enhanceLv = 0)
	{
		teamData = heroes != null ? new List<HeroData>(heroes) : new List<HeroData>();
		arrayFormationSlot = slots != null ? new List<int>(slots) : new List<int>();
		this.formationID = formationID;
		this.enhanceLv = enhanceLv;
		savedHp.Clear();
		InitAbilities();
	}

	public void UpdateTeamData(Purpose purpose)
	{
		teamData = CreateTeamData(purpose);
		InitAbilities();
	}

	public void InitAbilities()
	{
		abilitiesBeforeBuff = new List<EntityAbilities>();
		fullAbilities = new List<EntityAbilities>();
		for (int i = 0; i < teamData.Count; i++)
		{
			EntityAbilities before = base.GetMemberFullAbilities(i);
			abilitiesBeforeBuff.Add(before);
			fullAbilities.Add(ApplyFormationBuff(i, before));
		}
	}

	public EntityAbilities GetAbilitiesBeforeBuffFormation(int index)
	{
		if (abilitiesBeforeBuff.Count != teamData.Count)
		{
			InitAbilities();
		}
		return index >= 0 && index < abilitiesBeforeBuff.Count ? (EntityAbilities)abilitiesBeforeBuff[index].Clone() : new EntityAbilities();
	}

	public override EntityAbilities GetMemberFullAbilities(int index)
	{
		if (fullAbilities.Count != teamData.Count)
		{
			InitAbilities();
		}
		if (index < 0 || index >= fullAbilities.Count)
		{
			return new EntityAbilities();
		}
		EntityAbilities abilities = (EntityAbilities)fullAbilities[index].Clone();
		float hp;
		if (savedHp.TryGetValue(index, out hp))
		{
			abilities.saveHp = hp;
		}
		return abilities;
	}

	// the member starts the battle with this part (0..1) of its hp
	public void SaveHp(int index, float hpPercent)
	{
		savedHp[index] = hpPercent;
	}

	private EntityAbilities ApplyFormationBuff(int index, EntityAbilities before)
	{
		EntityAbilities abilities = (EntityAbilities)before.Clone();
		ArenaTeamFormationConfig config = Service.Get<ConfigManager>().GetArenaTeamFormationConfig();
		FormationInfo formation = config.GetArenaTeamFormation(formationID);
		if (formation == null || formation.cells == null || index >= arrayFormationSlot.Count)
		{
			return abilities;
		}
		int slot = arrayFormationSlot[index];
		if (slot < 0 || slot >= formation.cells.Count)
		{
			return abilities;
		}
		ArenaFormationPosition position = config.GetPosition(formation.cells[slot]);
		FormationEnhanceRequirements enhance = enhanceLv > 0 ? config.GetEnhanceRequirements(enhanceLv) : null;
		double rate = 1.0 + (enhance != null ? enhance.buffRate / 100.0 : 0.0);
		abilities.atkPW = before.atkPW * (1.0 + position.atkPW * rate / 100.0);
		abilities.defPW = before.defPW * (1.0 + position.defPW * rate / 100.0);
		abilities.maxHp = before.maxHp * (1.0 + position.maxHP * rate / 100.0);
		return abilities;
	}
}
