using UnityEngine;

namespace rot.main.view
{
	// The world map's background: the picture of the region shown; on a region change the previous picture fades out
	// over the new one.
	public class WorldBackgroundView : MonoBehaviour
	{
		public UITexture bg;
		public UITexture previousBg;
		public Texture[] regionTextures = new Texture[0];
		public float fadeDuration = 0.3f;

		public void SetBG(int regionIndex, int previousRegionIndex)
		{
			bg.mainTexture = GetTexture(regionIndex);
			if (previousBg == null)
			{
				return;
			}
			if (previousRegionIndex < 0 || previousRegionIndex == regionIndex)
			{
				NGUITools.SetActive(previousBg.gameObject, false);
				return;
			}
			NGUITools.SetActive(previousBg.gameObject, true);
			previousBg.mainTexture = GetTexture(previousRegionIndex);
			TweenAlpha fade = previousBg.GetComponent<TweenAlpha>();
			if (fade == null)
			{
				fade = previousBg.gameObject.AddComponent<TweenAlpha>();
			}
			fade.from = 1f;
			fade.to = 0f;
			fade.duration = fadeDuration;
			fade.ResetToBeginning();
			fade.PlayForward();
		}

		private Texture GetTexture(int index)
		{
			return index >= 0 && index < regionTextures.Length ? regionTextures[index] : null;
		}
	}
}
