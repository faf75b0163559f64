/*
 * Carries the result hero ID, the material IDs and the closing callback from the combine screen to
 * the prepare popup.
 */
using UnityEngine;

public class HeroCombinePrepareParameter
{
		public int resultId;
		public int[] materialIds;
		public EventDelegate callBack;
	
		public HeroCombinePrepareParameter (int resultId, int[] materialIds, EventDelegate callBack)
		{
				this.resultId		= resultId;
				this.materialIds	= materialIds;
				this.callBack		= callBack;
		}
}
