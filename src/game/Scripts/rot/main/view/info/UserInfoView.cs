using drataTo.Utils.Core;
using strange.extensions.mediation.impl;

namespace rot.main.view
{
	// The player's name, level and VIP level in the corner of the main screen; kept up to date as the user data changes.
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
			Refresh();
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
