using drataTo.Utils.Core;
using rot.net;
using UnityEngine;

// The player's formations: a formation of the user data by its config id, its enhance level, and the board of a
// formation's cell buffs.
public static class FormationTools
{
	// The player's formation with this config id; a formation the player has not enhanced yet stands at level 0.
	public static Formation GetFormation(Formation[] formations, int formationId)
	{
		for (int i = 0; formations != null && i < formations.Length; i++)
		{
			if (formations[i] != null && formations[i].configId == formationId)
			{
				return formations[i];
			}
		}
		Formation formation = new Formation();
		formation.configId = formationId;
		return formation;
	}

	public static int GetCurrentUserFormationEnhanceLv(int formationId)
	{
		UserData userData = Service.Get<UserData>();
		return userData.formationData != null ? GetFormation(userData.formationData.formations, formationId).enhanceLevel : 0;
	}

	// Lays the cell views out as the formation board (a square grid over width x height, the first cell top left)
	// and shows on each cell of the shown team's formation the slot that stands there and the cell's attack and
	// defense buffs; the other cells stay empty.
	public static void UpdateBuff(float width, float height, FormationCellBuffView[] cells)
	{
		if (cells == null || cells.Length == 0)
		{
			return;
		}
		Purpose team = Service.Get<GameStaticData>().showTeamFormationParameter.teamID;
		int formationId = Service.Get<UserTeam>().GetTeamData(team).formationID;
		ArenaTeamFormationConfig config = Service.Get<ConfigManager>().GetArenaTeamFormationConfig();
		FormationInfo formation = config.GetArenaTeamFormation(formationId);
		int columns = Mathf.CeilToInt(Mathf.Sqrt(cells.Length));
		int rows = Mathf.CeilToInt((float)cells.Length / columns);
		for (int i = 0; i < cells.Length; i++)
		{
			cells[i].transform.localPosition = new Vector3(
				-width / 2f + width * (i % columns + 0.5f) / columns,
				height / 2f - height * (i / columns + 0.5f) / rows, 0f);
			int slot = formation != null && formation.cells != null ? formation.cells.IndexOf(i) : -1;
			ArenaFormationPosition position = slot >= 0 ? config.GetPosition(i) : null;
			NGUITools.SetActive(cells[i].gameObject, position != null);
			if (position != null)
			{
				cells[i].Show(slot + 1, position.atkPW, position.defPW);
			}
		}
	}
}
