using drataTo.Utils.Core;

// The transcend screen's choice: the main hero (by collect id) and the one hero given up as material. A
// transcend raises one of the main hero's skills that is not yet at its max level; a hero whose active,
// passive and primary skills are all at max can transcend no more.
public class HeroTranscendDataManager
{
	public const int NONE = -1;

	private int mainCollectId = NONE;
	private int materialCollectId = NONE;

	public HeroTranscendDataManager()
	{
		Service.Set(this);
	}

	public void SetMain(int collectId)
	{
		mainCollectId = collectId;
		materialCollectId = NONE;
	}

	public int GetMain()
	{
		return mainCollectId;
	}

	public void AddMaterial(int collectId)
	{
		if (collectId != mainCollectId)
		{
			materialCollectId = collectId;
		}
	}

	public void RemoveMaterial()
	{
		materialCollectId = NONE;
	}

	public int GetMaterial()
	{
		return materialCollectId;
	}

	public bool IsMaterial(int collectId)
	{
		return materialCollectId != NONE && materialCollectId == collectId;
	}

	public bool IsMaxTranscend(HeroData heroData)
	{
		return heroData.ActiveSkillLevel >= heroData.HeroActiveSkill.MaxLevel()
			&& heroData.PassiveSkillLevel >= heroData.HeroPassiveSkill.MaxLevel()
			&& heroData.PrimarySkillLevel >= heroData.HeroPrimarySkill3.MaxLevel();
	}

	public bool IsCurrentMainMaxTranscend()
	{
		HeroCollectData main = Service.Get<UserCollectData>().GetHeroCollectData(mainCollectId);
		return main != null && IsMaxTranscend(main.GetHeroData());
	}
}
