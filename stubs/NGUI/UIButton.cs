// Stand-in for the NGUI UI plug-in: buttons, toggles, inputs, popup lists, progress bars, sliders and scroll bars.
using System.Collections.Generic;
using UnityEngine;

public class UIButtonColor : MonoBehaviour
{
}

public class UIButton : UIButtonColor
{
	public static UIButton current;
	public List<EventDelegate> onClick = new List<EventDelegate>();
	string mNormalSprite;

	public bool isEnabled { get { return enabled; } set { enabled = value; } }

	public string normalSprite
	{
		get { return mNormalSprite; }
		set
		{
			mNormalSprite = value;
			UISprite sp = GetComponent<UISprite>();
			if (sp != null) sp.spriteName = value;
		}
	}

	// Called by UICamera.Click (or directly): runs onClick with UIButton.current set.
	public void OnClick()
	{
		if (!isEnabled) return;
		UIButton prev = current;
		current = this;
		EventDelegate.Execute(onClick);
		current = prev;
	}
}

public class UIEventTrigger : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate>();

	public void OnClick() { EventDelegate.Execute(onClick); }
}

public class UIToggle : MonoBehaviour
{
	public static List<UIToggle> list = new List<UIToggle>();
	public static UIToggle current;

	public int group;
	public bool startsActive;
	public bool optionCanBeNone;
	public List<EventDelegate> onChange = new List<EventDelegate>();

	bool mIsActive = true;
	bool mStarted;

	// Before Start a value only changes startsActive; afterwards it sets the state and runs onChange.
	public bool value
	{
		get { return mStarted ? mIsActive : startsActive; }
		set
		{
			if (!mStarted) startsActive = value;
			else if (group == 0 || value || optionCanBeNone) Set(value, true);
		}
	}

	public static UIToggle GetActiveToggle(int group)
	{
		for (int i = 0; i < list.Count; i++)
		{
			UIToggle t = list[i];
			if (t != null && t.group == group && t.mIsActive) return t;
		}
		return null;
	}

	void OnEnable() { if (!list.Contains(this)) list.Add(this); }

	void OnDisable() { list.Remove(this); }

	void Start()
	{
		if (mStarted) return;
		mIsActive = !startsActive;
		mStarted = true;
		Set(startsActive, true);
	}

	public void OnClick() { if (enabled) value = !value; }

	public void Set(bool state, bool notify)
	{
		if (!mStarted) { mIsActive = state; startsActive = state; return; }
		if (mIsActive == state) return;
		if (state && group != 0)
		{
			for (int i = 0; i < list.Count; i++)
			{
				UIToggle t = list[i];
				if (t != null && t != this && t.group == group && t.mIsActive) t.Set(false, true);
			}
		}
		mIsActive = state;
		if (!notify) return;
		UIToggle prev = current;
		current = this;
		EventDelegate.Execute(onChange);
		current = prev;
	}
}

public class UIToggleVer2 : UIToggle
{
}

public class UIToggledObjects : MonoBehaviour
{
	public List<GameObject> activate = new List<GameObject>();
	public List<GameObject> deactivate = new List<GameObject>();

	void Awake()
	{
		UIToggle toggle = GetComponent<UIToggle>();
		if (toggle != null) EventDelegate.Add(toggle.onChange, Toggle);
	}

	public void Toggle()
	{
		if (!enabled || UIToggle.current == null) return;
		bool val = UIToggle.current.value;
		for (int i = 0; i < activate.Count; i++) if (activate[i] != null) NGUITools.SetActive(activate[i], val);
		for (int i = 0; i < deactivate.Count; i++) if (deactivate[i] != null) NGUITools.SetActive(deactivate[i], !val);
	}
}

public class UIInput : MonoBehaviour
{
	public static UIInput current;

	public UILabel label;
	public int characterLimit;
	public Vector2 arrayLimit;
	public List<EventDelegate> onChange = new List<EventDelegate>();
	public List<EventDelegate> onSubmit = new List<EventDelegate>();
	string mValue = "";

	public string value
	{
		get { return mValue; }
		set
		{
			string v = value ?? "";
			if (characterLimit > 0 && v.Length > characterLimit) v = v.Substring(0, characterLimit);
			if (v == mValue) return;
			mValue = v;
			if (label != null) label.text = v;
			UIInput prev = current;
			current = this;
			EventDelegate.Execute(onChange);
			current = prev;
		}
	}

	// What the Return key does: runs onSubmit with UIInput.current set.
	public void Submit()
	{
		UIInput prev = current;
		current = this;
		EventDelegate.Execute(onSubmit);
		current = prev;
	}
}

public class UIPopupList : MonoBehaviour
{
	public List<string> items = new List<string>();
	public List<EventDelegate> onChange = new List<EventDelegate>();
	string mValue;

	public string value
	{
		get { return mValue; }
		set
		{
			if (mValue == value) return;
			mValue = value;
			EventDelegate.Execute(onChange);
		}
	}
}

public class UIProgressBar : MonoBehaviour
{
	public UIWidget foregroundWidget;
	float mValue = 1f;

	public float value
	{
		get { return mValue; }
		set
		{
			float v = Mathf.Clamp01(value);
			mValue = v;
			UIBasicSprite sp = foregroundWidget as UIBasicSprite;
			if (sp != null && sp.type == UIBasicSprite.Type.Filled) sp.fillAmount = v;
		}
	}
}

public class UISlider : UIProgressBar
{
}

public class UIScrollBar : UISlider
{
}
