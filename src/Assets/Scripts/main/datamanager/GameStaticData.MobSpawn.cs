// GameStaticData: a spawn that replaces the dungeon's own monsters for the next waves (count left and monster).
public partial class GameStaticData
{
	public OverrideMobSpawnParameter overrideMobSpawnParameter;
}
