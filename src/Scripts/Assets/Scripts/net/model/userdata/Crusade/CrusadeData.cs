/*
 * Holds crusade state: the map nodes, opened treasure node ids, dead hero ids, bingo progress and
 * a reset count. The treasure and dead hero methods grow or shrink their int arrays by copying
 * into a new array. Node queries find a node by id, throw when it is missing, and pass the work to
 * CrusadeNode. Bingo calls forward to the Bingo object, which must already be set.
 */
using UnityEngine;
using System.Linq;

namespace rot.net {public class CrusadeData {

	public CrusadeNode[] nodes;
	public int[] openedTreasures;
	public int[] deadHeroes;
	public Bingo bingo;
	public int resetCount;

	public CrusadeData(){}
	public void resetBingoWinCount(){ bingo.resetBingoWinCount();}
	public int getBingoWinCount() { return bingo.getWinCount();}
	public void increaseBingoWinCount(){bingo.increaseWinCount();}

	/// <summary>
	/// Example: openedTreasures [3, 7] plus nodeId 5 becomes a new array [3, 7, 5]; calling again
	/// with 5 logs and returns false, leaving the array as it is.
	/// </summary>
	public bool addOpenedTreasure(int nodeId) {
		if (openedTreasures.Contains(nodeId)) {
			DLog.Log("treasure " + nodeId + " already opened");
			return false;
		}
		int[] newArray = new int[openedTreasures.Length + 1];
		System.Array.Copy(openedTreasures,newArray,openedTreasures.Length);
		newArray[newArray.Length - 1] = nodeId;
		openedTreasures = newArray;
		return true;
	}
	public int[] getOpenedTreasures() { return this.openedTreasures;}

	public bool isOpenedTreasure(int nodeId) {
		return openedTreasures.Contains(nodeId);
	}

	public void setNodes(CrusadeNode[] newNodes){
		nodes = newNodes;
	}

	/// <summary>
	/// A missing node throws, but a node that lacks the hero returns false, so callers must handle
	/// both outcomes.
	/// </summary>
	public bool setHeroCurrentHp(int nodeId,int configHeroId,int currentHp) {
		CrusadeNode nodeFound = findNodeById(nodeId);
		if (nodeFound == null) {
			throw new System.Exception("CrusadeData:setHeroCurrentHp() cannot find node of id " + nodeId);
		}
		return nodeFound.setHeroCurrentHp(configHeroId,currentHp);
	}

	public bool addDeadHero(int collectHeroId) {
		if (deadHeroes.Contains(collectHeroId)) {
			DLog.Log("CrusadeData:addDeadHero() dead hero to add is existed in array");
			return false;
		}
		int[] newArray = new int[deadHeroes.Length + 1];
		System.Array.Copy(deadHeroes,newArray,deadHeroes.Length);
		newArray[newArray.Length - 1] = collectHeroId;
		deadHeroes = newArray;
		return true;
	} 

	/// <summary>
	/// The new array is exactly one shorter, so this relies on the id appearing once, which
	/// addDeadHero keeps true for ids added through it; an absent id leaves the array unchanged.
	/// </summary>
	public void removeDeadHero(int collectHeroId) {
		if (deadHeroes.Contains(collectHeroId)) {
			int[] newArray = new int[deadHeroes.Length - 1];
			int newArrayIndex = 0;
			for (int i=0; i<deadHeroes.Length; ++i)
			{
				if(deadHeroes[i] != collectHeroId)
				{
					newArray[newArrayIndex++] = deadHeroes[i];
				}
			}
			deadHeroes = newArray;
		}
	}		

	public int[] getDeadHeroes() {
		return deadHeroes;
	}

	public bool isNodeDown(int nodeId) {
		CrusadeNode nodeFound = findNodeById(nodeId);
		if (nodeFound == null) {
			throw new System.Exception("CrusadeData:isNodeDown() cannot find node with id " + nodeId);
		}
		return nodeFound.isDown();
	}

	/// <summary>
	/// Returns the first node with the id, or null; nodes must be set, since iterating a null array
	/// throws.
	/// </summary>
	public CrusadeNode findNodeById(int id) {
		foreach (CrusadeNode node in nodes) {
			if (node.id == id) {
				return node;
			}
		}
		return null;
	}
}
}
