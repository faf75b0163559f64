// What the player's VIP level allows (purchase limits and the like).
public class VipPrivileges
{
	public int maxDungeonKeyPurchase;
	public int maxPvpKeyPurchase;
	public int maxTowerKeyPurchase;
	public int maxRaidTicketPurchase;
	public int maxDungeonRetryTime;
	public int maxOfflineSlot;
	public int luckyCoinMaxBuyTimePerDay;
	public int heroPapers;
	public int goldMountain;
	public int vipChestEnable;
}
