// Stand-in for the Unity engine (UnityEngine.dll): a placeholder until the engine's members are written.
namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }
	}
}
