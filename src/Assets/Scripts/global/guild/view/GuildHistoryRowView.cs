/*
 * Shows a history row by activating itself and copying the text; the data must be a
 * GuildHistoryRowData, since the as cast yields null otherwise.
 */
using rot.main.guild;
using UnityEngine;

public class GuildHistoryRowView : WrapContentItemView 
{
    public UILabel lb_text;

    protected override void OnShow(WrapContentData data)
    {
        NGUITools.SetActiveSelf(gameObject, true);

        GuildHistoryRowData guildHistoryRowData = data as GuildHistoryRowData;

        lb_text.text = guildHistoryRowData.text;
    }
}
