/*
 * MonoBehaviour holding one public string, which Unity serializes for the inspector.
 */
using UnityEngine;

public class ArenaTooltip : MonoBehaviour
{
    public string text;
}
