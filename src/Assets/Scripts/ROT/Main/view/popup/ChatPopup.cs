// The chat popup: the lines of one chat group (the normal channel or the guild's room), a tab for each group,
// and a box that sends a line to the group's current room (the server sends it back to every member of the room).
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.net.model.send;
using Sfs2X.Entities.Data;
using UnityEngine;

public class ChatPopup : BasePopup
{
	const int MAX_LENGTH = 150;

	public GameObject btn_close;
	public GameObject btn_send;
	public GameObject tab_normal;
	public GameObject tab_guild;
	public UIInput input;
	public UILabel lb_room;
	public UITable table;
	public UIScrollView scrollView;
	public GameObject rowPrefab;

	private ChatGroupType type = ChatGroupType.NORMAL;
	private readonly List<UILabel> rows = new List<UILabel>();

	protected override void Start()
	{
		base.Start();
		UIEventListener.Get(btn_close).onClick += BackPopup;
		UIEventListener.Get(btn_send).onClick += Send;
		UIEventListener.Get(tab_normal).onClick += o => Show(ChatGroupType.NORMAL);
		UIEventListener.Get(tab_guild).onClick += o => Show(ChatGroupType.GUILD);
	}

	public void Show(ChatGroupType type)
	{
		NGUITools.SetActive(gameObject, true);
		this.type = type;
		Service.Get<GameStaticData>().curChatGroupType = type;
		Service.Get<SignalManager>().hideChatPreviewSignal.Dispatch();
		UpdateCurrentRoom();
		ShowLines();
	}

	// The room of the shown group changed (a new normal channel, or the guild's room joined or left).
	public void UpdateCurrentRoom()
	{
		string room = CurrentRoom();
		if (lb_room != null)
		{
			lb_room.text = room == null ? string.Empty : room;
		}
		NGUITools.SetActive(btn_send, room != null);
	}

	// A line that reached the client: shown if it belongs to the shown group.
	public void UpdateMessage(PublicMessageObject obj)
	{
		if (obj == null || ChatUtils.GetType(obj.roomName) != type)
		{
			return;
		}
		AddLine(obj);
		Reposition();
	}

	private string CurrentRoom()
	{
		string room;
		Service.Get<ChatDataManager>().currentRoom.TryGetValue(type, out room);
		return string.IsNullOrEmpty(room) ? null : room;
	}

	private void ShowLines()
	{
		for (int i = 0; i < rows.Count; i++)
		{
			NGUITools.Destroy(rows[i].gameObject);
		}
		rows.Clear();
		List<PublicMessageObject> lines = Service.Get<ChatDataManager>().GetChatData(type);
		for (int i = 0; i < lines.Count; i++)
		{
			AddLine(lines[i]);
		}
		Reposition();
	}

	private void AddLine(PublicMessageObject obj)
	{
		GameObject go = NGUITools.AddChild(table.gameObject, rowPrefab);
		NGUITools.SetActive(go, true);
		UILabel label = go.GetComponent<UILabel>();
		label.text = ChatUtils.PublicMessageToText(obj);
		rows.Add(label);
	}

	private void Reposition()
	{
		table.Reposition();
		if (scrollView != null)
		{
			scrollView.ResetPosition();
		}
	}

	private void Send(GameObject o)
	{
		string room = CurrentRoom();
		string text = input.value == null ? string.Empty : input.value.Trim();
		if (room == null || text.Length == 0)
		{
			return;
		}
		if (text.Length > MAX_LENGTH)
		{
			text = text.Substring(0, MAX_LENGTH);
		}
		Service.Get<SignalManager>().sendPublicMessageSignal.Dispatch(new SendPublicMessage(room, text, new SFSObject()));
		input.value = string.Empty;
	}
}
