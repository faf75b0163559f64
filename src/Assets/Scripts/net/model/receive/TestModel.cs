// The test command's answer: the text the server echoes.
public class TestModel : BaseRecModel
{
	public string content;
}
