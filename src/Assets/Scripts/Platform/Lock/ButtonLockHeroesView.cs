/*
 * Shows either a lock or an unlock button for one hero collection id. The choice comes from
 * LockFunctionManager's feature flag and its lock state. A click dispatches a lock or unlock
 * request signal. The view observes UserCollectData for HERO_LOCKED updates from Awake until
 * OnDestroy. Init must supply the id; until then heroCollectId is 0.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using drataTo.Utils.Core;

namespace rot.main.lockFunction
{
	public class ButtonLockHeroesView : strange.extensions.mediation.impl.View, Observer<UserCollectData>
	{
		public GameObject btn_unLock;
		public GameObject btn_locked;
		int heroCollectId;

		protected override void Awake ()
		{
			base.Awake ();
			Service.Get<UserCollectData> ().AddObserver (this, UpdateType.HERO_LOCKED.GetHashCode ());
			UIEventListener.Get (btn_unLock).onClick += SendLockHero;
			UIEventListener.Get (btn_locked).onClick += SendUnlockHero;
		}
		protected override void OnDestroy ()
		{
			base.OnDestroy ();
			Service.Get<UserCollectData> ().RemoveObserver (this);
		}

		public void Init (int heroCollectId)
		{
			this.heroCollectId = heroCollectId;
			UpdateData ();
		}

		public void UpdateData ()
		{
			// When the feature is disabled, both buttons are hidden; when it is enabled, exactly
			// one of them shows.
			NGUITools.SetActiveSelf (btn_locked, IsActiveButtonLock ());
			NGUITools.SetActiveSelf (btn_unLock, IsActiveButtonUnlock ());
		}

		bool IsActiveButtonLock ()
		{
			int HeroselectedId = HeroSelected ();

			return IsEnableFeature () && 
			Service.Get<LockFunctionManager> ().IsLocked (HeroselectedId, CollectType.HERO);
		}

		bool IsActiveButtonUnlock ()
		{
			int HeroselectedId = HeroSelected ();

			return IsEnableFeature () && 
				! Service.Get<LockFunctionManager> ().IsLocked (HeroselectedId, CollectType.HERO);
		}

		bool IsEnableFeature ()
		{
			return Service.Get<LockFunctionManager> ().Enable;
		}

		/// <summary>
		/// The button shown for an unlocked hero sends a lock request (true); btn_locked sends
		/// false.
		/// </summary>
		void SendLockHero (GameObject o)
		{
			Service.Get<LockFunctionSignalManager> ().clientSendLockHeroSignal.Dispatch (new SendLockHeroParameter (HeroSelected (), true));
		}

		void SendUnlockHero (GameObject o)
		{
			Service.Get<LockFunctionSignalManager> ().clientSendLockHeroSignal.Dispatch (new SendLockHeroParameter (HeroSelected (), false));
		}

		int HeroSelected ()
		{
			return heroCollectId;
		}
		#region Observer implementation
		public void UpdateObserver (UserCollectData subcriber, int type)
		{
			// Updates are ignored while the object is inactive, so the buttons refresh only on the
			// next UpdateData call, such as from Init.
			if (type == UpdateType.HERO_LOCKED.GetHashCode () && NGUITools.GetActive (gameObject)) {
				UpdateData ();
			}
		}
		#endregion
	}
}
