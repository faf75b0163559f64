/*
 * Exposes the current screen height and width in pixels, read from Unity's Screen.
 */
using UnityEngine;
public class UniWebViewHelper {

    public static  int screenHeight{
        get{
            return Screen.height;
        }
    }

    public static int screenWidth {
        get{
            return Screen.width;
        }
    }
}
