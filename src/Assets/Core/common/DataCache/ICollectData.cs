/// <summary>
/// Describes collected data by two integer IDs, collectID and ID, plus a CollectType; each has a
/// getter and a setter.
/// </summary>
public interface ICollectData
{
    int collectID { get; set; }
    int ID { get; set; }

    CollectType collectType { get; set; }
}
