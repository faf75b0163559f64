namespace rot.net.model.send
{
	public class SendRoomList : BaseReqModel
	{
		public SendRoomList() : base(CmdId.ROOM_LIST)
		{
		}
	}
}
