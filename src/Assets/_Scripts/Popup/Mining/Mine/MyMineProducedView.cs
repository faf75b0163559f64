/*
 * Panel for a mine the player is working. It shows the miner avatar, gold and gem produced so far,
 * the hourly rate, the time left and the duration tier, and it lets the player change the
 * defending formation. UpdateData recomputes everything from the cave record, the team power and
 * the mining config, and a signal can also call it. ShowFormation hides the panel and opens the
 * team formation popup, whose confirm checks the team and sends the update.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.dataManager.offlineMode;
using strange.extensions.mediation.impl;
using rot.main.datamanager;
using rot.net;

namespace rot.main.view
{
    public class MyMineProducedView : View
    {
        public MiningGoldAndGemView produced;
        public MiningGoldAndGemView robbed;
        public MiningGoldAndGemView speed;

        public UILabel lb_time;
        public UILabel lb_type;
        public UISprite sp_icon;

        public UITable table_member;
        public GameObject btn_changFormation;

        /// <summary>
        /// Both arrays are indexed by the ProductivityInfo id, so that id must be 0, 1 or 2.
        /// </summary>
        private string[] durationName = new string[] { LocalizationText.MINING_DURATION_1, LocalizationText.MINING_DURATION_2, LocalizationText.MINING_DURATION_3 };
        private string[] durationIcon = new string[] { "chest1", "chest2", "chest3" };

        /// <summary>
        /// Found once under table_member, including inactive ones. ShowMember needs at least three.
        /// </summary>
        private MyMineMemberView[] memberViews;
        private int mineId;

        private void Awake()
        {
            memberViews = table_member.GetComponentsInChildren<MyMineMemberView>(true);
            UIEventListener.Get(btn_changFormation).onClick += ShowFormation;
        }

        public void Init(int mineId)
        {
            this.mineId = mineId;
        }

        public void Show()
        {
            NGUITools.SetActive(gameObject, true);
            ShowMember();
            UpdateData();
        }

        public void Hide()
        {
            NGUITools.SetActive(gameObject, false);
        }

        private void ShowMember()
        {
            // Only the first slot is used, for member 0. The other two slots stay hidden.
            memberViews[0].Show(mineId, 0);
            memberViews[1].Hide();
            memberViews[2].Hide();
            table_member.Reposition();
        }

        public void UpdateData()
        {
            // Unity's bool check is false once this component is destroyed, so a signal that
            // arrives afterwards returns here.
            if (!this)
            {
                return;
            }
            // Skipped while hidden. Show calls UpdateData after activating, so the data is current
            // when the panel appears.
            if (NGUITools.GetActive(gameObject))
            {
                GoldCave cave = Service.Get<OfflineModeDataManager>().GetGoldCaveWithMineId(mineId);
                MyMineData myMineData = cave.GetMyMineData();
                TeamWithFormationBuffDataManager formationBuffDataManager = new TeamWithFormationBuffDataManager();
                // The enhance level comes from the current user's formation state, not from the
                // mine record.
                formationBuffDataManager.ChangeTeam(myMineData.GetHeroData(), myMineData.GetListSlotHaveHero(), myMineData.GetFormationID(), FormationTools.GetCurrentUserFormationEnhanceLv(myMineData.GetFormationID()));
                int teamPower = Utils.GetTeamPower(formationBuffDataManager);
                rot.net.Mine mine = cave.GetMyMineData().data;
                ProductivityInfo productivityInfo = Service.Get<ConfigManager>().GetMiningConfig().GetProductivityInfo(mine.durationConfigId);
                // The rate is base output times (1 + bonus percent spread over the duration
                // hours). With base 200, bonus 50 and duration 5, that gives 200 × 1.1 = 220,
                // truncated to int.
                int goldSpeed = (int)(GetGoldProduce(teamPower) * (1 + productivityInfo.goldOutputBonus / 100.0 / productivityInfo.duration));
                int gemSpeed = (int)(GetGemProduce(teamPower) * (1 + productivityInfo.gemOutputBonus / 100.0 / productivityInfo.duration));
                long startMiningTime = long.Parse(mine.startMiningTime);
                // startMiningTime is divided by 1000, then the duration hours are added as
                // seconds. With "5000" and a duration of 2, this gives 5 + 7200 = 7205.
                long claimTime = (long)(startMiningTime / 1000d + productivityInfo.duration * 60d * 60d);
                long deltaTime = Utils.GetDeltaTimeUtc(claimTime.ToString());
                // A negative delta is shown as its magnitude. Zero or positive leaves the label
                // empty.
                lb_time.text = deltaTime < 0 ? Utils.LongTimeToString(deltaTime * -1) : string.Empty;
                lb_type.text = durationName[productivityInfo.id];
                sp_icon.spriteName = durationIcon[productivityInfo.id];
                produced.Show(mine.miningGold, mine.miningGem);
                robbed.Show(mine.robbedGold, mine.robbedGem);
                speed.Show(goldSpeed, gemSpeed, "/" + LocalizationText.HOURS);
                NGUITools.SetActiveSelf(robbed.gameObject, false);
                // Repositions the nearest UITable above the produced row so the rows lay out
                // again.
                UITable table = NGUITools.FindInParents<UITable>(produced.gameObject);
                table.Reposition();
            }
        }

        private void ShowFormation(GameObject o)
        {
            Hide();
            GoldCave cave = Service.Get<OfflineModeDataManager>().GetGoldCaveWithMineId(mineId);
            // The team to edit comes from the cave's first mine entry.
            Purpose teamID = (cave.mines[0] as MyMineData).data.teamId;
            EventDelegate onConfirm = ShowCaveTeamFormationDelegate(teamID);
            ButtonDelegate prepareDelegate = new ButtonDelegate(Utils.FirstLetterToUpper(LocalizationText.PREPARE), null);
            ButtonDelegate confirmDelegete = new ButtonDelegate(LocalizationText.OK.ToUpper(), onConfirm);
            ShowTeamFormationParameter parameter = new ShowTeamFormationParameter(teamID, TeamFormationType.MINING_DEFENSE, new GetHeroInCaveRule(teamID, true), false, prepareDelegate, confirmDelegete);
            Service.Get<SignalManager>().showCaveTeamFormationPopupSignal.Dispatch(parameter);
		}

        private EventDelegate ShowCaveTeamFormationDelegate(Purpose teamID) {
            return new EventDelegate(delegate() {
                // Reads the cave at confirm time, not when the popup opened. An empty team shows
                // MINING_ERROR_1; otherwise the progress popup opens and the team update is sent.
                GoldCave cave = Service.Get<OfflineModeDataManager>().GetGoldCaveWithMineId(mineId);
                MyMineData myMineData = cave.mines[0] as MyMineData;
                if (myMineData.GetHeroData().Count > 0)
                {
                    Service.Get<SignalManager>().showMyMineProgressPopupSignal.Dispatch();
                    Service.Get<SignalManager>().sendMiningFinishUpdateTeamMemberSignal.Dispatch(teamID);
                }
                else
                {
                    SendMiningFinishError();
                }
            });
        }

        private void SendMiningFinishError()
        {
            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(LocalizationText.MINING_ERROR_1, LocalizationText.OK));
        }

        private float GetGoldProduce(float teamPower)
        {
            ProductivityAgs agsConfig = Service.Get<ConfigManager>().GetMiningConfig().GetGoldProductivityAgs();
            // Output is (b + p) / (c + d·p) × (p / e) for team power p. With b 100, c 100, d 1, e
            // 50 and p 100, that is 200 / 200 × 2 = 2.
            return (float)((agsConfig.b + teamPower) / (agsConfig.c + agsConfig.d * teamPower) * (teamPower / agsConfig.e));
        }

        private float GetGemProduce(float teamPower)
        {
            ProductivityAgs agsConfig = Service.Get<ConfigManager>().GetMiningConfig().GetGemProductivityAgs();
            // Same curve as GetGoldProduce, using the gem arguments.
            return (float)((agsConfig.b + teamPower) / (agsConfig.c + agsConfig.d * teamPower) * (teamPower / agsConfig.e));
        }
    }
}
