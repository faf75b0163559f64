/// <summary>
/// Popup cameras; NONE is pinned to 0, so UI_1 to UI_4 take 1 to 4.
/// </summary>
public enum PopupCamera
{
    NONE = 0,
    UI_1,
    UI_2,
    UI_3,
    UI_4
}
