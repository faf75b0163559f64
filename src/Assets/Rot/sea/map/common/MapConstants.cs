/// <summary>
/// Reasons for receiving collect data: DEFAULT is 0 and STORY is 1.
/// </summary>
public enum ReceiveCollectDataReason
{
    DEFAULT,
    STORY
}
