/*
 * Map creator signals: one carries a Vector4 for a dimension reset, and the rest take no
 * arguments.
 */
using rot.main.SDKs;
using rot.main.model;
using UnityEngine;
using UnityEngine.UI;
using drataTo.Utils.Core;
using drataTo.Utils.Resource;
using strange.extensions.signal.impl;

namespace rot.main.signals
{
    /// <summary>
    /// Vector4 packs four float components into one argument, so listeners receive all four
    /// together.
    /// </summary>
    public class MapCreatorResetDimensionSignal : Signal<Vector4>
    {
    }

    public class MapCreatorGenerateSignal : Signal
    {
    }
    public class FlipMapSignal : Signal
    {
		public FlipMapSignal() {
		}
    }
    public class OptimizeMapDataSignal : Signal
    {
		public OptimizeMapDataSignal() {
		}
    }
    public class ActiveOptimizeSignal : Signal
    {
		public ActiveOptimizeSignal() {
		}
    }
}
