// Shows a chat or notice line in the small chat preview, unless the chat popup itself is open (it shows the line there).
using UnityEngine;
using drataTo.Utils.Core;

public class ShowChatPreviewCmd : BaseShowPopupCmd
{
	[Inject]
	public PublicMessageObject obj { get; set; }

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/ChatPreview";
	}

	protected override string GetInjectName()
	{
		return "ChatPreview";
	}

	public override void Execute()
	{
		GameObject chatPopup = Service.Get<GameStaticData>().GetCachePopup(typeof(ChatPopup));
		if (chatPopup != null && NGUITools.GetActive(chatPopup))
		{
			return;
		}
		ChatPreview preview = GetInstance<ChatPreview>();
		preview.UpdateMessage(obj);
	}
}
