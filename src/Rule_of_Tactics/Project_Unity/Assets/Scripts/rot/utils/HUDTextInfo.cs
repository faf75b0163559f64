using System;
using UnityEngine;

namespace utils.hudtext
{
	// How the HUD shows one kind of floating text (damage, crit, resist, a CC's name ...).
	[Serializable]
	public class HUDTextInfo
	{
		public HUDTextType textType;
		public Color color = Color.white;

		public HUDTextInfo(HUDTextType textType, Color color)
		{
			this.textType = textType;
			this.color = color;
		}
	}

	// The hit flash of a boss's HP frame: the colour tween's curve and length.
	[Serializable]
	public class FlashInfo
	{
		public AnimationCurve curve = AnimationCurve.Linear(0f, 0f, 1f, 1f);
		public float duration = 0.2f;
	}

	// What the HUD shows for a crowd-control routine (a CCRoutine class, named by ccType): its text, kind and icon.
	[Serializable]
	public class HUDCCData
	{
		public string ccType;
		public HUDTextType textType;
		public string iconName;
		public string localizationKey;

		Type type;
		string content;

		public HUDCCData(string ccType, HUDTextType textType)
		{
			this.ccType = ccType;
			this.textType = textType;
			this.iconName = textType.ToString().ToLower();
		}

		public Type GetCCType()
		{
			return type;
		}

		public void SetCCType(Type type)
		{
			this.type = type;
		}

		public string GetContent()
		{
			return content;
		}

		public void SetContent(string content)
		{
			this.content = content;
		}
	}
}
