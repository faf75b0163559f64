/*
 * Shows a guild flag by loading a texture from Resources at a path built from the flag name and
 * the numeric colour value, and records the id and colour last shown.
 */
using rot.main.guild;
using drataTo.Utils;
using UnityEngine;
using drataTo.Utils.Core;
using Assets.Scripts.net.model.userdata;
using Assets.Scripts.net.model.userdata.hero;
using Assets.Scripts.net.model.configdatas;

public class GuildFlagView : MonoBehaviour
{
    public UISprite boder;
    public UITexture flag;
	public int id;
	public GuildFlagColorType color;

	Material mat;

	void Awake()
	{
		flag.material = null;
	}

    public void Show(GuildFlagInfo info, GuildFlagColorType color)
    {
		id = info.id;
		this.color = color;
		
		//new loading icon texture from Resources
		string path = string.Format("GUITextures/GuildFlag/2D/{0}_{1}", info.name, (int)color);
		// Resources.Load returns null when no asset matches the path, in which case the flag's
		// mainTexture becomes null.
		Texture texture = Resources.Load<Texture>(path);
		
		//get icon texture done
		RotTextureTools.OnGetTextureSuccess onGetTextureSuccess = delegate(Texture icon) {
			flag.mainTexture = icon;
		};
		
		//invoke when get icon texture done
		onGetTextureSuccess(texture);
    }
}
