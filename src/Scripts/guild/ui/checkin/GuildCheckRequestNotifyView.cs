/*
 * Shows a button's notification marker while any new guild joining request exists.
 */
using rot.main.guild;
using rot.main.view;

public class GuildCheckRequestNotifyView : ButtonNotify {

    protected override bool IsNotify()
    {
        return GuildUtils.HasNewGuildJoiningRequest();
    }
}
