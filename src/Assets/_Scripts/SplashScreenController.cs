/*
 * Shows each texture in turn on bg2 for one second, one coroutine per index, then fades with a
 * 0.5-second alpha tween whose finish loads StartScene. With three textures that is three seconds
 * of display before the fade. With no textures the scene loads at once and no fade plays.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SplashScreenController : MonoBehaviour {
    private const float DURATION_TWEEN = 0.5f;
    private const float HOLD = 1f;
    public Texture[] textures;
    public UITexture bg1;
    public UITexture bg2;
    public TweenAlpha alpha;

    void Awake() {
        
        alpha.duration = DURATION_TWEEN;
        // Register the load before any tween can play, so the end of the fade always leads to the
        // next scene.
        alpha.onFinished.Add(new EventDelegate(delegate() { LoadScene(); }));

        if (textures.Length > 0) {
            NGUITools.SetActiveSelf(bg1.gameObject, true);
            StartCoroutine(Play(0));
        } else {
            LoadScene();
        }
    }

    IEnumerator Play(int index) {
        if (index < textures.Length) {
            bg2.mainTexture = textures[index];
            yield return new WaitForSeconds(HOLD);

            StartCoroutine(Play(index + 1));
        } else {
            alpha.PlayForward();
        }
    }

    void LoadScene() {
        Application.LoadLevel("StartScene");
    }

}
