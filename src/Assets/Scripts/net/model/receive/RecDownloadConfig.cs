/// <summary>
/// Reply carrying a config file's name and its content as text.
/// </summary>
public class RecDownloadConfig : BaseRecModel
{
	public string configName;
    public string configContent;

    public RecDownloadConfig()
    {
    }
}
