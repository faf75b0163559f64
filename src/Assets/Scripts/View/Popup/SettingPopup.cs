/*
 * Lets the player change graphics, sound, music, camera effect, auto target, the FPS display and
 * power saving. Start binds each toggle's onChange to a handler by method name, and each graphics
 * toggle carries its own index. Show sets each toggle's startsActive from the saved preferences.
 * Every handler compares the toggle with the stored value and acts only when they differ. A
 * graphics choice is saved under cacheGraphicsSetting and a message says it applies after a
 * restart, while Show reads graphicsSetting.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.datamanager;

public class SettingPopup : BasePopup {

	public GameObject closeBtn;

	public UIToggle[] graphicsBtn;
	public UIToggle enableMusicBtn;
	public UIToggle enableSoundBtn;
	public UIToggle enableCamBtn;
	public UIToggle enableAutoTargetBtn;
	public UIToggle enableFPSBtn;
	public UIToggle enablePowerSaverBtn;

	int graphicToggleGroup;

	void Start() {
		UIEventListener.Get(closeBtn).onClick += Hide;

		for(int i = 0; i < graphicsBtn.Length; i++) {
			// The handler is bound by its name as a string, so renaming On_ChangeGraphics would
			// break this binding; parameters[0] is its int index argument.
			EventDelegate evtSetting = new EventDelegate(this, "On_ChangeGraphics");
			evtSetting.parameters[0].value = i;
			graphicsBtn[i].onChange.Add(evtSetting);
		}
		enableCamBtn.onChange.Add(new EventDelegate(this, "On_EnableCamEffect"));
		enableSoundBtn.onChange.Add(new EventDelegate(this, "On_MuteSound"));
		enableMusicBtn.onChange.Add(new EventDelegate(this, "On_MuteMusic"));
		enableAutoTargetBtn.onChange.Add(new EventDelegate(this, "On_EnableAutoTarget"));
		enableFPSBtn.onChange.Add(new EventDelegate(this, "On_ShowFPS"));
		enablePowerSaverBtn.onChange.Add(new EventDelegate(this, "On_EnablePowerSaver"));

		DLog.Log("Setting start");
	}

	public void Show() {
		NGUITools.SetActive(gameObject, true);
		int currentGraphicSetting = PlayerPrefsX.GetInt("graphicsSetting", Service.Get<ConfigManager>().GetConstantConfig().defaultGraphicQuality);
		// Taken from the first toggle on the rule that all graphics toggles share a group; it is
		// only set here, so On_ChangeGraphics relies on Show having run first.
		graphicToggleGroup = graphicsBtn[0].group;
		for (int i = 0; i < graphicsBtn.Length; i ++) {
			if (i == currentGraphicSetting) {
				graphicsBtn[i].startsActive = true;
			} else {
				graphicsBtn[i].startsActive = false;
			}
		}

		enableCamBtn.startsActive = PlayerPrefsX.GetBool("enableCamEffect", true);
		// The toggles mean enabled, but the preferences store muted, so the values are inverted.
		enableSoundBtn.startsActive = !PlayerPrefsX.GetBool("muteSound", false);
		enableMusicBtn.startsActive = !PlayerPrefsX.GetBool("muteMusic", false);
		enableAutoTargetBtn.startsActive = PlayerPrefsX.GetBool("enableAutoTarget", true);
		enableFPSBtn.startsActive = PlayerPrefsX.GetBool("showFPS", false);
		enablePowerSaverBtn.startsActive = PlayerPrefsX.GetBool("enablePowerSaver", Service.Get<ConfigManager>().GetConstantConfig().defaultEnablePowerSaver);
	}

	void Hide(GameObject o) {
		Hide();
	}

	void On_ChangeGraphics(int index) {
		// A group switch fires onChange on both the old and the new toggle. With 1 cached and 2
		// picked, toggle 1 is not active and is skipped, and toggle 2 is active and differs from
		// 1, so 2 is saved and the message is shown.
		if (graphicsBtn[index] == UIToggle.GetActiveToggle(graphicToggleGroup) && 
			index != PlayerPrefsX.GetInt("cacheGraphicsSetting", Service.Get<ConfigManager>().GetConstantConfig().defaultGraphicQuality)) {
			DLog.Log("Change Graphics: " + index + " - " + (GraphicsLevel)index);
			GraphicsLevel level = (GraphicsLevel)index;
			PlayerPrefsX.SetInt("cacheGraphicsSetting", (int)level);
			Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(LocalizationText.SETTING_APPLY_AFTER_RESET, LocalizationText.OK_UPCASE));
		}
	}

	void On_EnableCamEffect() {
		bool isEnable = PlayerPrefsX.GetBool("enableCamEffect", true);
		// Because this compares with the stored value, an onChange that fires when the toggle
		// already matches the preference does nothing.
		if (enableCamBtn.value != isEnable) {
			isEnable = !isEnable;
			PlayerPrefsX.SetBool("enableCamEffect", isEnable);
			Service.Get<GameStaticData>().RefreshCamEffect();
			DLog.Log("Cam effect " + isEnable);
		}
	}

	void On_MuteSound() {
		bool isMute = PlayerPrefsX.GetBool("muteSound", false);
		// Equality means a mismatch here, since on means not muted. With mute stored as false,
		// turning sound off gives a value of false, which equals false, so mute becomes true.
		if (enableSoundBtn.value == isMute) {
			isMute = !isMute;
			PlayerPrefsX.SetBool("muteSound", isMute);
			SoundManager.Get().MuteSound(isMute);
			DLog.Log("Mute sound " + isMute);
		}
	}

	void On_MuteMusic() {
		bool isMute = PlayerPrefsX.GetBool("muteMusic", false);
		if (enableMusicBtn.value == isMute) {
			isMute = !isMute;
			PlayerPrefsX.SetBool("muteMusic", isMute);
			SoundManager.Get().MuteMusic(isMute);
			DLog.Log("Mute music " + isMute);
		}
	}

	void On_EnableAutoTarget() {
		bool isEnable = PlayerPrefsX.GetBool("enableAutoTarget", true);
		if (enableAutoTargetBtn.value != isEnable) {
			isEnable = !isEnable;
			PlayerPrefsX.SetBool("enableAutoTarget", isEnable);
			// On maps to AllInOne and off to Off; these are the only two modes set from this
			// screen.
			AutoTargetController.Instance.TargetMode = (isEnable) ? AutoTargetMode.AllInOne : AutoTargetMode.Off;
			DLog.Log(AutoTargetController.Instance.TargetMode);
		}
	}

	void On_ShowFPS() {
		bool isShow = PlayerPrefsX.GetBool("showFPS", false);
		if(enableFPSBtn.value != isShow) {
			isShow = !isShow;
			PlayerPrefsX.SetBool("showFPS", isShow);
			FPS.isShow = isShow;
		}
	}

	void On_EnablePowerSaver() {
		bool isEnable = PlayerPrefsX.GetBool("enablePowerSaver", Service.Get<ConfigManager>().GetConstantConfig().defaultEnablePowerSaver);
		if(enablePowerSaverBtn.value != isEnable) {
			isEnable = !isEnable;
			PlayerPrefsX.SetBool("enablePowerSaver", isEnable);
			// Power saver on dispatches the system sleep signal, and off dispatches the
			// never-sleep signal.
			if (isEnable) {
				Service.Get<SignalManager>().setSystemSleepSignal.Dispatch();
			} else {
				Service.Get<SignalManager>().setNeverSleepSignal.Dispatch();
			}
		}
	}
}
