using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.view
{
	// One language of the settings: its name and flag, marked while it is the language in use; a tap switches to it.
	public class LanguageSelectItemView : View
	{
		public string language;
		public UILabel lb_name;
		public UISprite sp_icon;
		public GameObject selectedMark;

		protected override void Start()
		{
			base.Start();
			UIEventListener.Get(gameObject).onClick += Select;
			Refresh();
		}

		public void Setup(rot.config.LanguageSettingInfo info)
		{
			language = info.type;
			lb_name.text = info.name;
			sp_icon.spriteName = info.icon;
			Refresh();
		}

		public void Refresh()
		{
			NGUITools.SetActive(selectedMark, language == Localization.language);
		}

		void Select(GameObject o)
		{
			Service.Get<SignalManager>().changeLanguageSettingSignal.Dispatch(language);
		}
	}
}
