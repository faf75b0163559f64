/*
 * Sets the roof texture for a tower id from RotTextureTools and sizes it by width.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using rot.main.signals;
using drataTo.Utils.Core;

namespace rot.main.view {
public class ToDRoofView : View {
    public UITexture texture_roof;
    	
    public void SetRoofTexture(int towerID) {
        Texture texture = Service.Get<RotTextureTools>().GetTodRoofTexture(towerID);
        texture_roof.mainTexture = texture;
        texture_roof.MakePixelPerfect();
        texture_roof.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnWidth;
        // Tower 2 uses width 310 and the others use 256; the height scales from the native size.
        if (towerID == 2) {
            texture_roof.width = 310;
        }
        else {
            texture_roof.width = 256;   
        }
    }
	}
}
