/*
 * Bundles the title, body text, button labels, callbacks and highlight flags for a confirm popup;
 * the constructor fills in missing button labels with localized defaults.
 */
using drataTo.Utils.Core;

public class ConfirmPopupParameter
{
    public string content;
    public string tittle;

    public EventDelegate cancelCallBack;
    public EventDelegate acceptCallBack;
    public string cancelBtnText;
    public string acceptBtnText;
    public bool highLightLeftButton = false;
    public bool highLightRightButton = true;

    public ConfirmPopupParameter(string tittle, string content, EventDelegate cancelCallBack = null, EventDelegate acceptCallBack = null, string cancelBtnText = null, string acceptBtnText = null)
    {
        this.tittle = tittle;
        this.content = content;
        this.cancelCallBack = cancelCallBack;
        this.acceptCallBack = acceptCallBack;
        // Only a null label falls back to the default: the localized CANCEL or OK text is
        // lowercased and then passed through Utils.FirstLetterToUpper.
        this.cancelBtnText = cancelBtnText == null ? Utils.FirstLetterToUpper(LocalizationText.CANCEL.ToLower()) : cancelBtnText;
        this.acceptBtnText = acceptBtnText == null ? Utils.FirstLetterToUpper(LocalizationText.OK.ToLower()) : acceptBtnText;
    }
}
