/*
 * Button that sends the player to a place. Setup asks the go-to manager whether the place can be
 * reached and, if not, puts the manager's message in the title. Clicking runs the optional
 * delegate first and then the manager's OnClick for the stored place id.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;
using UnityEngine;

public class GoToButton : MonoBehaviour
{
    public UILabel tittle;
    public UISprite bg;

    private int placeID;
    private bool canclick;

    EventDelegate del;
    void Awake()
    {
        UIEventListener.Get(this.gameObject).onClick += this.OnClickObj;
    }

    public void Setup(int placeID, EventDelegate onClick = null)
    {
        this.placeID = placeID;
        string message = string.Empty;
        canclick = Service.Get<GoToTakenPlaceManager>().CanGoToTakenPlace(this.placeID, ref message);
        if (!canclick)
        {
            tittle.text = message;
        }
        del = onClick;
    }

    void OnClickObj(GameObject o)
    {
        if (del != null)
        {
            del.Execute();
        }
        Service.Get<GoToTakenPlaceManager>().OnClick(placeID, null);

    }
}
