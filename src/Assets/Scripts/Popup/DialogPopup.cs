/*
 * Plays a list of DialogInfo entries in order by dispatching a story-line dialog signal for each
 * one and chaining to the next through the onComplete callback; after the last entry it hides
 * itself and runs eventWhenDone.
 */
using UnityEngine;
using System.Collections.Generic;
using drataTo.Utils.Core;

public class DialogPopup : BasePopup
{
    DialogInfos dialogInfos;
    int dialogIndex = -1;

    protected override void Awake()
    {
        base.Awake();
    }

    void OnDestroy()
    {

    }

    public void Show(DialogInfos dialogInfos)
    {
        this.dialogInfos = dialogInfos;
        // Reset to -1 because ShowNextDialog increments before it reads, so the first entry shown
        // is index 0.
        dialogIndex = -1;
        ShowNextDialog();
        NGUITools.SetActive(gameObject, true);
    }

    void ShowNextDialog()
    {
        dialogIndex++;
        if (dialogIndex < dialogInfos.dialogs.Count)
        {
            DialogInfo di = dialogInfos.dialogs[dialogIndex];
            ShowDialogParameter parameter = new ShowDialogParameter(di.characterName, di.dialog);
            parameter.npc = (TutorialNpc)di.uiName;
            parameter.onComplete = new EventDelegate(delegate() 
            {
                ShowNextDialog();
            });
            // Only the final entry asks the dialog to disable itself on completion; with 3
            // entries, only index 2 gets true.
            parameter.disableWhenComplete = dialogIndex >= dialogInfos.dialogs.Count - 1;
            Service.Get<rot.main.datamanager.SignalManager>().showStoryLineDialogSignal.Dispatch(parameter);
        }
        else
        {
            // Reached once the index passes the last entry, from the final onComplete or from a
            // button click; the done event runs after Hide.
            Hide();
            if (dialogInfos.eventWhenDone != null)
            {
                dialogInfos.eventWhenDone.Execute();
            }
        }
    }

    public void ButtonClickNextDialog()
    {
        ShowNextDialog();
    }
}

public class DialogInfos
{
    public EventDelegate eventWhenDone;
    public List<DialogInfo> dialogs = new List<DialogInfo>();

    public DialogInfos(EventDelegate eventWhenDone = null)
    {
        this.eventWhenDone = eventWhenDone;
    }
}
public class DialogInfo
{
    public int uiName;
    public string characterName;
    public string dialog;

    public DialogInfo(int uiName, string charName, string dialog)
    {
        this.uiName = uiName;
        this.characterName = charName;
        this.dialog = dialog;
    }
}
