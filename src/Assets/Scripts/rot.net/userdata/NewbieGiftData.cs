namespace rot.net
{
	// The newbie-gift event's state: the day reached and the gifts received and claimed so far (CheckInData shares it).
	public class NewbieGiftData
	{
		public int day;
		public int[] receivedGifts = new int[0];
		public int[] claimedGifts = new int[0];

		public NewbieGiftData()
		{
		}
	}
}
