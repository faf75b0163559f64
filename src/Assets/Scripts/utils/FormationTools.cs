using drataTo.Utils.Core;
using rot.net;

// The player's formations: a formation of the user data by its config id, and its enhance level.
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
}
