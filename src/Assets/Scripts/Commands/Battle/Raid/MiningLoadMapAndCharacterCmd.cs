/*
 * Loads mining battles exactly as the PvP load command does, with no overrides.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;
using Logger = drataTo.Utils.Diagnostics.Logger;

public class MiningLoadMapAndCharacterCmd : PvPLoadMapAndCharacterCmd
{
}
