/*
 * Bingo state held by CrusadeData: a win count it increments and reads, a hit node that resets to
 * -1, and rewards that reset to an empty array.
 */
using rot.net.model;

namespace rot.net {
    public class Bingo {
        public int winCount;
        public int hitNode;
        public ItemInfo[] rewards;
        public Bingo(){
		
	}
	
	public void resetHitNode(){ this.hitNode = -1;}
	public void resetRewards(){ this.rewards = new ItemInfo[0];}
	public void resetBingoWinCount(){ this.winCount = 0; }
	public int getWinCount() { return winCount;}
	public void increaseWinCount() { this.winCount++;}
    }
}
