// A tower floor loads as a dungeon does: its map, the dungeon team and the floor's mobs.
public class TowerLoadMapAndCharacterCmd : ScenarioLoadMapAndCharacterCmd
{
}
