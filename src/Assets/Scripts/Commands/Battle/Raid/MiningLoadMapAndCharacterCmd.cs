using drataTo.Utils.Core;
using rot.main.datamanager;
using Logger = rot.Logger;

public class MiningLoadMapAndCharacterCmd : PvPLoadMapAndCharacterCmd
{
}
