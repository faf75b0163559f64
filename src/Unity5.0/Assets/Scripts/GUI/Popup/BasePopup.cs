// BasePopup: the root of the game's popups and screens. A popup is a view (its mediator is attached when it wakes);
// while it is shown it stands on the popup manager's stack, and BackPopup hides it (the device back key goes to the top one).
using strange.extensions.mediation.impl;
using UnityEngine;

public abstract class BasePopup : View
{
	protected override void Awake()
	{
		PopupManager.OnPopupMade(this);
		base.Awake();
	}

	protected override void Start()
	{
		base.Start();
	}

	protected virtual void OnEnable()
	{
		PopupManager.OnPopupShown(this);
		if (AutoInitAtlas())
		{
			InitAtlas();
		}
		onEnable();
	}

	// What a popup does each time it is shown.
	protected virtual void onEnable()
	{
	}

	protected virtual void OnDisable()
	{
		PopupManager.OnPopupHidden(this);
	}

	protected override void OnDestroy()
	{
		PopupManager.OnPopupDestroyed(this);
		base.OnDestroy();
	}

	// Popups that draw with the dynamic UI atlases refresh their sprites' atlases when shown (InitAtlasDynamicCmd fills
	// those atlases); the block-input and error popups don't.
	protected virtual bool AutoInitAtlas()
	{
		return true;
	}

	protected void InitAtlas()
	{
		UISprite[] sprites = GetComponentsInChildren<UISprite>(true);
		for (int i = 0; i < sprites.Length; i++)
		{
			if (sprites[i].atlas != null)
			{
				sprites[i].atlas.MarkAsChanged();
			}
		}
	}

	public virtual void Hide()
	{
		NGUITools.SetActive(gameObject, false);
	}

	// A close button's listener (UIEventListener.onClick += Hide).
	public void Hide(GameObject o)
	{
		Hide();
	}

	public void BackPopup()
	{
		BackPopup(null);
	}

	// The close or back button of a popup.
	protected virtual void BackPopup(GameObject o)
	{
		SoundManager.Get().PlaySfx(UISfx.HIDE_POPUP);
		Hide();
	}

	internal void Back()
	{
		BackPopup(null);
	}
}
