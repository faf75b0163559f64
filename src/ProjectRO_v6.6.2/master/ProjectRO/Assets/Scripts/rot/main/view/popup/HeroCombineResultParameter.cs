/*
 * Carries the result hero ID and the OK callback into the result popup.
 */
using UnityEngine;

public class HeroCombineResultParameter
{
		public int id;
		public EventDelegate callback;
	
		public HeroCombineResultParameter (int id, EventDelegate callback)
		{
				this.id			= id;
				this.callback	= callback;
		}
}
