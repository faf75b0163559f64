/*
 * Sends the text typed in the input as a gift code through the redeem signal, then clears the
 * field. A click with empty input sends nothing.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.datamanager;

namespace rot.main.view
{
	public class InsertGiftCodeView : MonoBehaviour
	{
		public UIInput input;
		public GameObject btn;

		void Awake()
		{
			UIEventListener.Get(btn).onClick += Confirm;
		}

		void Confirm(GameObject o)
		{
			if(string.IsNullOrEmpty(input.value))
				return;

			Service.Get<SignalManager>().sendRedeemGiftCodeSignal.Dispatch(input.value);
			input.value = string.Empty;
		}
	}
}
