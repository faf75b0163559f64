using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.view
{
	// The player's name, level and VIP level in the corner of the main screen; kept up to date as the user data changes.
	// A tap opens the player's card.
	public class UserInfoView : View, Observer<UserData>
	{
		public UILabel lbName;
		public UILabel lbLevel;
		public UILabel lbVip;

		public void Init()
		{
			UserData user = Service.Get<UserData>();
			user.AddObserver(this, UpdateType.EXP.GetHashCode());
			user.AddObserver(this, UpdateType.VIP_LEVEL.GetHashCode());
			UIEventListener.Get(gameObject).onClick += ShowUserInfoPopup;
			Refresh();
		}

		private void ShowUserInfoPopup(GameObject o)
		{
			Service.Get<SignalManager>().showUserInfoPopupSignal.Dispatch();
		}

		public void UpdateObserver(UserData subcriber, int type)
		{
			Refresh();
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
			UserData user = Service.Get<UserData>();
			if (user != null)
			{
				user.RemoveObserver(this);
			}
		}

		private void Refresh()
		{
			UserData user = Service.Get<UserData>();
			lbName.text = user.name;
			lbLevel.text = user.GetLevel().ToString();
			lbVip.text = user.GetVipLevel().ToString();
		}
	}
}
