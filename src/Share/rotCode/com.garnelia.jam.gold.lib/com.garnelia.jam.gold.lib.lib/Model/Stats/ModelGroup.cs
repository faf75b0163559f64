/// <summary>
/// Pairs a numeric id with a sheet name and holds no logic.
/// </summary>
public class ModelGroup
{
	public int id { get; set; }
	public string sheetName { get; set; }
	
	public ModelGroup(){
	}
}
