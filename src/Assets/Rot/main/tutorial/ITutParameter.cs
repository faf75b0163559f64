/// <summary>
/// Declares type, tittle and delayEnable, each with a getter and a setter.
/// </summary>
public interface ITutParameter
{
    TutType type { get; set; }
    string tittle { get; set; }
    float delayEnable { get; set; }
}
