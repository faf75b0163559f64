/*
 * Holds one preformatted history line as wrap-content data, read by GuildHistoryRowView when a row
 * is shown.
 */
using Assets.Scripts.net.model.userdata;


namespace rot.main.guild
{
    public class GuildHistoryRowData : WrapContentData
    {
        public string text;

        public GuildHistoryRowData(string text)
        {
            this.text = text;
        }
    }
}
