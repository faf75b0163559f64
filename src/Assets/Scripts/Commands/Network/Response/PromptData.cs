/*
 * Holds one account choice parsed from login error JSON; Source turns the source text into a
 * UserDataSource, first storing the name Undefined when the text is null.
 */
using rot.net;

public class PromptData
{
    public string userName;

    public string displayName;
    
    public string avatar;

    public string source;

    public int exp;
    public string token;

    public PromptData()
    {
    }

    public UserDataSource Source
    {
        get
        {
            source = source == null ? UserDataSource.Undefined.ToString() : source;
            return (UserDataSource) System.Enum.Parse(typeof (UserDataSource), source);
        }
    }
};
