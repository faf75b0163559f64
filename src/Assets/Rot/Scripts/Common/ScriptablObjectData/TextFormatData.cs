using System;
using UI.Huds;
using UnityEngine;

// How a label shows a kind of text: its colour and letter case (Utils.ShowText applies it).
[Serializable]
public class TextFormatData
{
	public Color color = Color.white;
	public LabelType labelType = LabelType.NONE;

	public TextFormatData()
	{
	}

	public TextFormatData(Color color, LabelType labelType = LabelType.NONE)
	{
		this.color = color;
		this.labelType = labelType;
	}

	// The colour as NGUI's rrggbb colour code, for "[rrggbb]text[-]".
	public string GetColor()
	{
		Color c = color;
		return ToHex(c.r) + ToHex(c.g) + ToHex(c.b);
	}

	static string ToHex(float channel)
	{
		return ((int)Mathf.Clamp(Mathf.Round(channel * 255f), 0f, 255f)).ToString("x2");
	}
}
