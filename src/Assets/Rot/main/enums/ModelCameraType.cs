/// <summary>
/// Model camera choices, numbered implicitly from MainScene as 0 to TopCamera as 2.
/// </summary>
public enum ModelCameraType
{
    MainScene,
    BotCamera,
    TopCamera
}
