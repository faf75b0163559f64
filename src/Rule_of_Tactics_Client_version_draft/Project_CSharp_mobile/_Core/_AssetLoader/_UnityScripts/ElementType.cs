/*
 * Serializable two-way choice between a Constant and a Curve element.
 */
using System;

namespace utils.camshake
{
    [System.Serializable]
    public enum ElementType
    {
        Constant,
        Curve
    }
}
