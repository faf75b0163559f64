/*
 * Pairs an atlas with sprite data; spriteData starts as a fresh instance, not null.
 */
namespace rot.main.hopscotchX
{
    public class HopscotchXIconData
    {
        public UIAtlas atlas;
        public UISpriteData spriteData;

        public HopscotchXIconData()
        {
            spriteData = new UISpriteData();
        }
    }
}
