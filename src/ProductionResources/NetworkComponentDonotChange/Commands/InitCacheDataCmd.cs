/*
 * Creates a CacheHeroInfoPopup when run; the instance is not stored here.
 */
using strange.extensions.command.impl;

public class InitCacheDataCmd : Command
{
    public InitCacheDataCmd()
    {

    }

    public override void Execute()
    {
        new CacheHeroInfoPopup();
    }
}
