/*
 * Gizmo request shapes: Sphere is 0 and Line is 1.
 */
namespace Telriro.Common.Pooling
{
    public enum GizmosRequestType
    {
        Sphere,Line
    }
}
