/*
 * Shows another player's profile and team during a visit. Init reads the visit parameters from
 * GameStaticData and builds a team manager separate from the player's own.
 * GetDungeonTeamDataManager returns it, so base-class code and the power label work from the
 * visited team. Buttons exit the visit through a supplied delegate, open the friend's inventory,
 * or send a clover. The first enable or the mediator's ready signal starts music, models, the gift
 * button check and the theme.
 */
using rot.main.datamanager;
using rot.main.giftbox;
using UnityEngine;
using drataTo.Utils.Core;

namespace rot.main.view
{
    public class MainScreenVisit : AbsMainScreenView
    {
        public GameObject btn_exit;
        public GameObject btn_gift;
        public GameObject btn_inventory;

        /// <summary>
        /// A private team manager holding the visited player's members, not the shared service
        /// instance.
        /// </summary>
        DungeonTeamDataManager dungeonTeamDataManager;

        public UITexture avatar;
        public UILabel lb_level;
        public UILabel lb_name;
        public UILabel lb_power;
        public UILabel lb_vip;
        public UILabel lb_expPercent;

        public new UIProgressBar progressBar;
        net.UserData userDetail;

        /// <summary>
        /// Lets onEnable call CheckAndInitAtlas only until it has run once. The mediator can also
        /// call it directly.
        /// </summary>
        private bool isFirstTimeInit = true;
        protected override void Awake()
        {
            base.Awake();
            // ShowInfo reads userDetail and the team, which only Init assigns, so Init must
            // already have run when Awake reaches this line.
            ShowInfo();
            UIEventListener.Get(btn_gift).onClick += SendGift;
            UIEventListener.Get(btn_inventory).onClick += ShowInventory;
            UIEventListener.Get(btn_exit).onClick += Exit;

        }
        protected override void OnDisable()
        {
            base.OnDisable();
            // Disabling hides the background and all model parents; onEnable shows the background
            // again.
            NGUITools.SetActive(bg.gameObject, false);
            SetEnableModel(false);
        }
        protected override void onEnable()
        {
            base.onEnable();
            NGUITools.SetActive(bg.gameObject, true);
            Utils.CheckAndLoadAllAtlasInObject(gameObject);
            if (isFirstTimeInit)
            {
                CheckAndInitAtlas();
            }
        }

        public void CheckAndInitAtlas()
        {
            SoundManager.Get().playMusic(EnumData.MusicScene.MAIN);
            isFirstTimeInit = false;
            SetEnableModel(true);
            CheckSendGift();
            UpdateMainTheme();
        }

        void SetEnableModel(bool active)
        {
            for (int i = 0; i < modelParents.Length; ++i)
            {
                NGUITools.SetActive(modelParents[i].gameObject, active);
            }
        }

        public override void Init()
        {
            var data = Service.Get<GameStaticData>().visitUserParameter;
            DLog.Log(data.teamID);
            userDetail = data.userVisit;
            dungeonTeamDataManager = new DungeonTeamDataManager(true);
            var userTeam = data.userTeam;
            var team = userTeam.GetTeamData(data.teamID);
            var userHeroes = data.userCollectData;
            var listMember = new System.Collections.Generic.List<HeroData>();
            // Checks five team slots. A slot with -1 is empty and is skipped, and so is an id with
            // no collect data; for example, slots 12, -1 and 7 give two members.
            for (int i = 0; i < 5; i++)
            {
                var heroCollectId = team.GetHeroCollectId(i);
                if (heroCollectId != -1)
                {
                    var member = userHeroes.GetHeroCollectData(heroCollectId);
                    if(member != null)
                    {
                        var memberData = member.GetHeroData();
                        listMember.Add(memberData);
                    }
                }
            }
            // The team is filled before base.Init, so the base initialisation sees the visited
            // player's members.
            dungeonTeamDataManager.ChangeTeam(listMember);
            base.Init();
        }

        public override DungeonTeamDataManager GetDungeonTeamDataManager()
        {
            return dungeonTeamDataManager;
        }

        void ShowInfo()
        {
            // The VIP level shows as 0 when the visited user has no second VIP data.
            int vipLevel = userDetail.secondVipData == null ? 0 : userDetail.secondVipData.level;
            lb_name.text = userDetail.displayName;
            lb_vip.text = "VIP " + vipLevel.ToString();
            Utils.GetAvatar(userDetail.avatar, avatar);
            float expPercent = 0;
            // GetLevel returns the level and writes the progress fraction into expPercent. The
            // label truncates it, so 0.437 shows as "EXP 43%".
            var level = UserTools.GetLevel(userDetail.exp, ref expPercent);
            lb_level.text = level.ToString();
            lb_expPercent.text = "EXP " + ((int)(expPercent * 100)) + "%";
            progressBar.value = expPercent;
            lb_power.text = LocalizationText.POWER + " : " + Utils.GetTeamPower(GetDungeonTeamDataManager());
        }

        void Exit(GameObject o)
        {
            // Leaving the visit runs whatever exit delegate came with the visit parameters.
            Service.Get<GameStaticData>().visitUserParameter.exitDelegate.Execute();
        }

        void ShowInventory(GameObject o)
        {
            Service.Get<SignalManager>().showFriendInventorySignal.Dispatch();        
        }

        void SendGift(GameObject o)
        {
            // The button itself is not hidden here; that happens when the clover-sent signal
            // reaches the mediator.
            Service.Get<FriendDataManager>().SendClover(userDetail.userId, false);
        }

        void CheckSendGift()
        {
            DLog.Log("Check send clover: " + userDetail.userId);
            bool isSendGift = Service.Get<FriendDataManager>().IsSendClover(userDetail.userId);
            // The gift button is hidden if a clover was already sent to this user.
            NGUITools.SetActive(btn_gift, !isSendGift);
        }

        public void HideButtonGift()
        {
            NGUITools.SetActive(btn_gift, false);
        }

        protected override bool AutoInitAtlas()
        {
            return false;
        }
    }
}
