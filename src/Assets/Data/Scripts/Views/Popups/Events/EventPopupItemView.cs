/*
 * Event tab that is shown only while GameEventTool has event info for its configured type.
 */
using UnityEngine;
using rot.tools.gameEvent;

public class EventPopupItemView : AbsItemEnable {
    public GameEventType type;

    public override bool IsEnableEvent() {
        return GameEventTool.GetEventInfo(type) != null;
    }
}
