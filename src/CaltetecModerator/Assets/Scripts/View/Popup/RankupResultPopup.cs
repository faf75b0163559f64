/*
 * Shows one hero card. It colors the name by grade, sets the star sprite and the scroll needed
 * with its count for either rank-up or summoning, and loads the model into a shared container
 * chosen by index. When the enclosing panel's clipping moves, the model is realigned to the UI.
 * The scroll button dispatches the scroll id, and the stats button dispatches the hero at a fixed
 * level.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.datamanager;

public class RankUpModelView : MonoBehaviour {

    public UILabel lb_name;
    public UISprite sp_star;
    public UISprite sp_icon;
    public UISprite sp_quality;
    public UILabel lb_scrollName;
    public UILabel lb_scrollQuantity;
    public UILabel lb_title;

    public GameObject modelRoot;
    public GameObject btn_scroll;
    public GameObject btn_viewStats;

    private HeroData heroData;
    private GameObject modelContainer;

    void Awake() {
        UIEventListener.Get(btn_viewStats).onClick += ViewHeroStats;
        UIEventListener.Get(btn_scroll).onClick += ViewScrollInfo;
    }

    void Start() {
        UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
        // Runs on every clip move of the parent panel, but only after Show has assigned a
        // container and while the card is active, so the model follows the scrolled UI.
        panel.onClipMove += (x) => {
            if (NGUITools.GetActive(gameObject) && modelContainer != null) {
                Utils.AnchorUIAndModelPosition(modelRoot, modelContainer, .85f);
            }
        };
    }

    public void Show(int heroId, int index, bool isRankUp) {
        NGUITools.SetActiveSelf(gameObject, true);

        heroData = new HeroData(heroId);
        int scrollId = heroData.HeroAdvanceStats.group;
        // The index selects which of the shared model roots this card uses, so two cards given the
        // same index share one model.
        modelContainer = Service.Get<GameStaticData>().GetHeroInfoModelRoot()[index];

        lb_name.text = NameFormat(Utils.GetHeroFullName(heroData), heroData.HeroAdvanceStats.grade);
        sp_star.spriteName = Utils.GetHeroStarSpriteName(heroData);
        sp_star.MakePixelPerfect();
        lb_scrollName.text = Utils.GetScrollShortName(scrollId);
        sp_icon.spriteName = Utils.GetScrollIcon(scrollId, sp_icon);
        sp_quality.spriteName = Utils.GetScrollBgQuality(scrollId);
        lb_scrollQuantity.text = GetQuantity(isRankUp).ToString();
        lb_title.text = (isRankUp) ? LocalizationText.REQUIRE_FOR_RANKUP : LocalizationText.REQUIRE_FOR_SUMMON;

        Utils.LoadModelReview(heroData, modelRoot, modelContainer, null, .85f, true, -1f, true);
    }

    string NameFormat(string name, int grade) {
        // Grades 1 to 6 map to these colors; grade 3 gives "[4bb51c]name[-]". A grade outside 1 to
        // 6 throws an index error.
        string[] colors = new string[]{"adadad", "8997d6", "4bb51c", "4ca1f1", "ad51f4", "fee300"};
        return "[" + colors[grade - 1] + "]" + name + "[-]";
    }

    public void Hide() {
        NGUITools.SetActiveSelf(gameObject, false);
    }

    void ViewScrollInfo(GameObject o) {
        Service.Get<SignalManager>().showScrollDescriptionPopupSignal.Dispatch(heroData.HeroAdvanceStats.group);
    }

    void ViewHeroStats(GameObject o) {
        HeroCollectData data = new HeroCollectData();
        data.ID = heroData.heroID;
        // Stats are always shown at level 30, whatever the player's own hero level is.
        data.lv = 30;
        Service.Get<SignalManager>().showDungeonHeroInfoPopupSignal.Dispatch(data, true);
    }

    int GetQuantity(bool isRankUp) {
        if (isRankUp) {
            // Rank-up looks up the requirement at grade minus 1 and summoning at the grade itself;
            // grade 3 reads rank-up entry 2 or summoning entry 3.
            return  Service.Get<ConfigManager>().GetHeroRankupConfig().GetRequirement(heroData.HeroAdvanceStats.grade - 1).scrollCount;
        } else {
            return Service.Get<ConfigManager>().GetScrollSummoningConfig().GetScrollSummoningRequire(heroData.HeroAdvanceStats.grade).requiredScrolls;
        }
    }
}
