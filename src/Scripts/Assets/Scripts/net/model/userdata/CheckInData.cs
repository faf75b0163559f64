/*
 * A NewbieGiftData with no members of its own added.
 */
namespace rot.net {
	public class CheckInData : NewbieGiftData {
	public CheckInData ()
	{
	}
	}
}
