/*
 * Opens the defense-team picker for a new gold cave. parameter[0] picks one of four mining team
 * purposes, and together with parameter[1] it goes into the mining start request. Below the cave
 * limit the command shows the cave team formation popup: its OK button sends mining start if the
 * chosen team has heroes and shows an error otherwise, and its other button resets that team. At
 * or above the limit only an error popup is shown.
 */
using rot;
using rot.dataManager.offlineMode;
using rot.main.datamanager;
using UnityEngine;

public class AddNewGoldCaveCmd : strange.extensions.command.impl.Command
{
    [Inject]
    public SendMiningStartSignal sendMiningStartSignal { set; get; }

    [Inject]
    public int[] parameter { set; get; }

    public override void Execute()
    {
        Purpose[] arrPurposeMining = new Purpose[] {
      Purpose.MINING_1, Purpose.MINING_2, Purpose.MINING_3 , Purpose.MINING_4
    };

        OfflineModeDataManager offlineModeDataManager = drataTo.Utils.Core.Service.Get<OfflineModeDataManager>();
        int currentCaveCount = offlineModeDataManager.GetGoldCaveCount();
        // parameter[0] must be 0 to 3; for example, {2, 5} gives MINING_3 and later sends 2 and 5
        // in SendMiningStart.
        Purpose teamID = arrPurposeMining[this.parameter[0]];
        if (currentCaveCount < offlineModeDataManager.MaxGoldCave())
        {
            EventDelegate confirmCallback = new EventDelegate(
                () =>
                {
                    // Team data is read when OK is pressed, not when the command runs, so changes
                    // made before the press are included.
                    TeamData teamData = drataTo.Utils.Core.Service.Get<UserTeam>().GetTeamData(teamID);
                    if (teamData.GetTeamCount() > 0)
                    {
                        sendMiningStartSignal.Dispatch(new rot.net.model.send.SendMiningStart(teamID, parameter[0],
              parameter[1], teamData.team.ToArray()));
                    }
                    else
                    {
                        drataTo.Utils.Core.Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(
              new ErrorPopupParameter(
                LocalizationText.MINING_ERROR_1
                ,
                LocalizationText.OK, null, ErrorPopupPriority.DEFAULT)
          );
                    }
                }
                );

            EventDelegate cancelCallback = new EventDelegate(
                () =>
                {
                    // The cancel-side button, labelled SELECT_HERO, clears this mining team's
                    // data.
                    drataTo.Utils.Core.Service.Get<UserTeam>().GetTeamData(teamID).Reset();
                }
                );

            ButtonDelegate cancelButton = new ButtonDelegate(Utils.FirstLetterToUpper(LocalizationText.SELECT_HERO),
              cancelCallback);
            ButtonDelegate confirmButton = new ButtonDelegate(LocalizationText.OK.ToUpper(), confirmCallback);


            ShowTeamFormationParameter popupParameter = new ShowTeamFormationParameter(
              teamID,
              TeamFormationType.MINING_DEFENSE,
              new GetHeroInCaveRule(teamID, true), false,
              cancelButton, confirmButton);

            drataTo.Utils.Core.Service.Get<SignalManager>().showCaveTeamFormationPopupSignal.Dispatch(
              popupParameter
              );
        }
        else
        {
            drataTo.Utils.Core.Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new
              ErrorPopupParameter(
                LocalizationText.YOU_CAN_NOT_DIG_MORE_CAVES,
                LocalizationText.OK, null, ErrorPopupPriority.DEFAULT));
        }
    }
}
