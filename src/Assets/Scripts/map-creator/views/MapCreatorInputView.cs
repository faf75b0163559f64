/*
 * Holds the map-creator text inputs and buttons, and parses the four inputs into a grid dimension
 * vector.
 */
using rot.main.view;
using strange.extensions.mediation.api;
using UnityEngine;

using view = strange.extensions.mediation.impl.View;

public class MapCreatorInputView : view {

    public UIInput LengthXInput;
    public UIInput LengthZInput;
    public UIInput OffsetXInput;
    public UIInput OffsetZInput;
    public ButtonView resetBtn;
    public ButtonView generateBtn;
    public ButtonView flipBtn;
    public ButtonView optimizeBtn;

    public Vector4 GetDimension()
    {
        // Packs cell counts into x and y and offsets into z and w. int.Parse and float.Parse throw
        // FormatException on empty or non-numeric text, and float.Parse follows the current
        // culture.
        return new Vector4(int.Parse(LengthXInput.value), int.Parse(LengthZInput.value)
            , float.Parse(OffsetXInput.value), float.Parse(OffsetZInput.value));
    }
}
