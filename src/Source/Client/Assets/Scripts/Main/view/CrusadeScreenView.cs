using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.net;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.view
{
	// The crusade's screen over its map: crusade points, the resets left, and the buttons to reset, the shop, the rules
	// and back to the main screen.
	public class CrusadeScreenView : View
	{
		public UILabel lb_cp;
		public UILabel lb_resetCount;
		public GameObject btn_reset;
		public GameObject btn_shop;
		public GameObject btn_rule;
		public GameObject btn_back;

		public void Refresh()
		{
			UserData user = Service.Get<UserData>();
			lb_cp.text = Utils.NumberFormat(user.cp);
			CrusadeData crusade = user.crusadeData;
			lb_resetCount.text = crusade != null ? crusade.resetCount.ToString() : "0";
		}
	}
}
