/*
 * Transcend button for one hero. The base class's IsValid gate is true only while the hero in
 * HeroCollectId is below max transcend. A successful click dispatches showHeroTranscendPopupSignal
 * with that hero's collect data, and WarningText supplies the max-transcend message.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.datamanager;

public class HeroInfoTranscendButtonView : AbsHeroInfoButtonView {

	private bool IsMaxTranscend
	{
		get
		{
			// The hero is looked up again on every read, so the check reflects its current
			// transcend state.
			HeroCollectData heroCollectData = Service.Get<UserCollectData>().GetHeroCollectData(HeroCollectId);
			return DataManager.IsMaxTranscend(heroCollectData.GetHeroData());
		}
	}

	private HeroTranscendDataManager DataManager
	{
		get
		{
			return Service.Get<HeroTranscendDataManager>();
		}
	}

	protected override bool IsValid ()
	{
		return !IsMaxTranscend;
	}

	protected override void OnClickSuccess ()
	{
		HeroCollectData heroCollectData = Service.Get<UserCollectData>().GetHeroCollectData(HeroCollectId);
		Service.Get<SignalManager>().showHeroTranscendPopupSignal.Dispatch(heroCollectData);
	}

	protected override string WarningText ()
	{
		return LocalizationText.HERO_MAX_TRANSCEND_WARNING;
	}
}
