/*
 * Notification kinds, numbered implicitly: CHAT 0, TOOLTIP 1, EVENT 2, ITEM 3.
 */
namespace rot.sea.guild.notify
{
    public enum NotifyType
    {
        CHAT, TOOLTIP, EVENT, ITEM
    }
}
