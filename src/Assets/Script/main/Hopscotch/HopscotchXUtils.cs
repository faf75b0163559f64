/*
 * Static helpers for the board UI. They build background and quality sprite names, choose a
 * grayscale or normal shader and atlas, and resolve reward icons. Every icon getter passes a
 * sprite name and an atlas name to GetIcon, which fills the result only when Utils.GetAtlas finds
 * the atlas. Hero and coupon details come from configs read through the ConfigManager service.
 */
using UnityEngine;
using nFury.Utils.Core;
using rot.main.datamanager;
using rot.net;
using GuildWar;
using rot.net.api;
using rot.utils;
using nFury.Tasks;

namespace rot.main.hopscotchX
{
    public static class HopscotchXUtils
    {
        private const string NORMAL_ATLAS = "Atlases/HopscotchXAtlas";
        private const string GRAY_ATLAS = "Atlases/HopscotchXGrayAtlas";
        private const string DIRECTORY = "GUITextures/HopscotchX";
        /// <summary>
        /// The id's parity picks the background and a highlight overrides it. Id 4 gives "hsx_bg_1"
        /// and id 7 gives "hsx_bg_2". Any highlighted id gives "hsx_bg_3". A negative odd id such
        /// as -3 has a remainder of -1, not 0, so it also gets index 2.
        /// </summary>
        public static string GetSpaceBg(int id, bool highLight)
        {
            int index = id % 2 == 0 ? 1 : 2;
            if (highLight)
            {
                index = 3;
            }
            string spriteName = "hsx_bg_" + index;
            return spriteName;
        }

        public static string GetBgQuality (int grade)
        {
            return "equip_quality_" + grade;
        }

        /// <summary>
        /// Shader.Find returns null when the named shader is not included in the build, so callers
        /// can receive null.
        /// </summary>
        public static Shader GetShader(bool grayScale)
        {
            string shaderName = grayScale ? "GrayscaleLolTransparent" : "jallavik/Hidden/Unlit/Transparent Colored";
            return Shader.Find(shaderName);
        }

        public static HopscotchXIconData GetHeroIcon(int heroId)
        {
            return GetIcon(heroId.ToString(), "HeroIcon");
        }

        public static HopscotchXIconData GetEquipmentIcon(EquipmentConfigId configId)
        {
            return GetIcon(Utils.GetEquipmentIconSpriteName(configId), "EquipmentIcon");
        }

        public static HopscotchXIconData GetScrollIcon(int scrollId)
        {
            return GetIcon(scrollId.ToString(), "ScrollIcon");
        }

        public static HopscotchXIconData GetCouponIcon(int couponID)
        {
            string spriteName = Utils.GetCouponSpriteName(couponID);
            return GetIcon(spriteName, "iconAtlas");
        }

        public static HopscotchXIconData GetGoldIcon()
        {
            return GetIcon("packgold", "iconAtlas");
        }
        public static HopscotchXIconData GetGemIcon()
        {
            return GetIcon("packgem", "iconAtlas");
        }
        public static HopscotchXIconData GetCloverIcon()
        {
            return GetIcon("clover", "iconAtlas");
        }
        public static HopscotchXIconData GetDungeonKey()
        {
            return GetIcon("dungeonKey", "iconAtlas");
        }
        /// <summary>
        /// Resources.Load returns null if no UIAtlas exists at the chosen path.
        /// </summary>
        public static UIAtlas GetHopscotchXAtlas(bool grayScale)
        {
            string prefix = grayScale ? GRAY_ATLAS : NORMAL_ATLAS;
            UIAtlas atlas = Resources.Load<UIAtlas>(prefix);
            return atlas;
        }

        public static string GetHeroStarSpriteName(int heroId)
        {
            return Utils.GetHeroStarSpriteName(GetHeroAdvanceStats(heroId));
        }
        public static string GetEquipmentStarSpriteName(EquipmentConfigId configId)
        {
            return Utils.GetEquipmenStarIcon(configId);
        }
        public static string GetHeroRole(int heroId)
        {
            return Utils.GetHeroRole(GetHeroAdvanceStats(heroId));
        }
        /// <summary>
        /// The grade is read straight from the advance stats, so this needs FindHeroAdvanceStats to
        /// return a value for heroId.
        /// </summary>
        public static string GetHeroQualityBg(int heroId)
        {
            return Utils.GetHeroQualityBg(GetHeroAdvanceStats(heroId).grade);
        }
        public static string GetEquipmentQualityBg(EquipmentConfigId configId)
        {
            return Utils.GetEquipmentQualityBg(configId);
        }

        /// <summary>
        /// The background is chosen from the coupon's maximum star count, looked up through
        /// GetCouponInfo.
        /// </summary>
        public static string GetCouponBg(int couponId)
        {
            return Utils.GetCouponBgSpriteName(GetCouponInfo(couponId).MaxStar());
        }

        /// <summary>
        /// Shared by the hero star, role and quality helpers, so all three depend on this config
        /// lookup.
        /// </summary>
        public static HeroAdvanceStats GetHeroAdvanceStats(int heroId)
        {
            return Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(heroId);
        }

        public static CouponInfo GetCouponInfo(int couponId)
        {
            return Service.Get<ConfigManager>().GetRandomCouponConfig().GetCouponInfoById(couponId);
        }

        /// <summary>
        /// If the atlas is not found, the result keeps a null atlas and an empty spriteData, so
        /// callers must check atlas. Otherwise spriteData is whatever atlas.GetSprite returns for
        /// the name.
        /// </summary>
        static HopscotchXIconData GetIcon(string spriteName, string atlasName)
        {
            UIAtlas atlas = Utils.GetAtlas(spriteName, atlasName, null);
            HopscotchXIconData iconData = new HopscotchXIconData();
            if (atlas != null)
            {
                iconData.atlas = atlas;
                iconData.spriteData = atlas.GetSprite(spriteName);
            }
            return iconData;
        }

    }
}
