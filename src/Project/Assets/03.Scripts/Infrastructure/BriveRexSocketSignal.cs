/*
 * Declares StrangeIoC signals for socket gem views, where each class fixes the payload type that
 * Dispatch hands to listeners. Payloads range from gem data and parameter objects to plain ints,
 * int arrays, or nothing at all. Changing a type argument changes the signature that every
 * dispatcher and listener of that signal must match.
 */
using strange.extensions.signal.impl;
using UnityEngine;
using rot.main.command;
using rot.net.model;

namespace rot.main.signals
{
    public class ShowSocketGemInfoPopupSignal : Signal<GemCollectData> { }

    public class ShowSocketGemEquipPopupSignal : Signal<ShowSocketGemEquipParameters> { }

    public class ShowSocketGemSelectedToEquipSignal : Signal<GemCollectData> { }

    public class ShowSocketGemAddedInfoPopupSignal : Signal<ShowSocketGemAddedInfoParameters> { }

    public class ShowSocketGemInventoryInfoPopupSignal : Signal<int> { }

    /// <summary>
    /// The int array payload is passed by reference, so every listener of one dispatch sees the
    /// same array the dispatcher holds.
    /// </summary>
    public class ShowSocketGemFusionPopupSignal : Signal<int[]> { }

    public class ShowSocketGemFusionSuccessPopupSignal : Signal<int> { }

    public class ShowSocketGemPlacePopupSignal : Signal<int> { }

    public class AddSocketGemFusionMaterialSignal : Signal<int> { }

    public class RemoveSocketGemFusionMaterialSignal : Signal<int> { }

    public class UpdateSocketGemFusionMaterialSignal : Signal<int[]> { }

    public class OnRemoveSocketGemSuccessSignal : Signal { }

    public class OnInsertSocketGemSuccessSignal : Signal { }

    public class OnReplaceSocketGemSuccessSignal : Signal { }

    public class OnFusionSocketGemSuccessSignal : Signal<int> { }
}
