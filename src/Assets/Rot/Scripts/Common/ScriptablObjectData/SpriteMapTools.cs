using UnityEngine;

// The editor's sprite map settings (an asset set on ScriptableObjectController); the game reads none of it.
public class SpriteMapTools : ScriptableObject
{
}
