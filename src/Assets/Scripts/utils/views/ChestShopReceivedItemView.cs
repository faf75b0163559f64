using System.Collections;
using rot.net.model;
using UnityEngine;

// A card of the chest shop's draw: it flies in face down from its start offset to its place, waits until the draw is
// ready, and turns on a click (or when all are opened) to show the item; a card of grade 4 or more shakes the popup.
public class ChestShopReceivedItemView : MonoBehaviour
{
	private const int SHAKE_GRADE = 4;

	public GameObject front;
	public GameObject back;
	public UISprite icon;
	public UISprite bg_quality;
	public UISprite star;
	public UILabel lb_name;
	public UILabel lb_quantity;

	private ItemInfo item;
	private Vector3 home;
	private Vector3 startOffset;
	private bool homeKnown;
	private bool ready;
	private bool flipped;
	private EventDelegate flipEvent;
	private EventDelegate shakeEvent;

	void Awake()
	{
		UIEventListener.Get(gameObject).onClick += o => Flip();
	}

	public void SetData(ItemInfo item, Vector3 startOffset, bool isFakeData)
	{
		this.item = item;
		this.startOffset = startOffset;
	}

	public void SetFlipEvent(EventDelegate flipEvent)
	{
		this.flipEvent = flipEvent;
	}

	public void SetShakeEvent(EventDelegate shakeEvent)
	{
		this.shakeEvent = shakeEvent;
	}

	public void Display(int index, float delay, float duration, AnimationCurve drawCurve, AnimationCurve flipCurve)
	{
		if (!homeKnown)
		{
			home = transform.localPosition;
			homeKnown = true;
		}
		ready = false;
		flipped = false;
		NGUITools.SetActive(gameObject, true);
		SetFace(false);
		transform.localPosition = home + startOffset;
		StartCoroutine(Draw(delay, duration, drawCurve));
	}

	private IEnumerator Draw(float delay, float duration, AnimationCurve curve)
	{
		yield return new WaitForSeconds(delay);
		float t = 0f;
		while (t < duration)
		{
			t += Time.deltaTime;
			float k = curve != null ? curve.Evaluate(Mathf.Clamp01(t / duration)) : Mathf.Clamp01(t / duration);
			transform.localPosition = Vector3.Lerp(home + startOffset, home, k);
			yield return null;
		}
		transform.localPosition = home;
	}

	public void Ready()
	{
		ready = item != null;
	}

	public bool IsFlippable()
	{
		return ready && !flipped && gameObject.activeSelf;
	}

	public void Flip()
	{
		if (!IsFlippable())
		{
			return;
		}
		flipped = true;
		SetFace(true);
		if (Grade() >= SHAKE_GRADE && shakeEvent != null)
		{
			shakeEvent.Execute();
		}
		if (flipEvent != null)
		{
			flipEvent.Execute();
		}
	}

	public void Hide()
	{
		NGUITools.SetActive(gameObject, false);
	}

	private void SetFace(bool showFront)
	{
		if (front != null) NGUITools.SetActive(front, showFront);
		if (back != null) NGUITools.SetActive(back, !showFront);
		if (showFront && item != null)
		{
			ShowItem();
		}
	}

	private int Grade()
	{
		if (item == null) return 0;
		switch (item.type)
		{
			case ItemInfo.Type.Hero: return new HeroData(item.GetConfigId()).grade;
			case ItemInfo.Type.Equipment: return item.GetEquipmentData().GetGrade();
			default: return 0;
		}
	}

	private void ShowItem()
	{
		if (lb_quantity != null) lb_quantity.text = item.quantity > 1 ? "x" + Utils.NumberFormat(item.quantity) : string.Empty;
		switch (item.type)
		{
			case ItemInfo.Type.Hero:
				InventoryTools.ShowCard(new HeroData(item.GetConfigId()), null, lb_name, null, icon, bg_quality, null, star);
				break;
			case ItemInfo.Type.Equipment:
				InventoryTools.ShowEquipment(item.GetEquipmentData(), null, bg_quality, icon, star);
				if (lb_name != null) lb_name.text = Utils.GetEquipmentName(item.GetEquipmentConfigId());
				break;
			case ItemInfo.Type.Scroll:
				if (icon != null) icon.spriteName = Utils.GetScrollIcon(item.GetConfigId(), icon);
				if (lb_name != null) lb_name.text = Utils.GetScrollFullName(item.GetConfigId());
				break;
			case ItemInfo.Type.Gold:
				if (icon != null) icon.spriteName = Utils.GetGoldPackIcon(icon);
				if (lb_name != null) lb_name.text = Utils.ShowText(LabelType.FIRT_LETTER_TO_UPPER, LocalizationText.GOLD);
				break;
			case ItemInfo.Type.Gem:
				if (icon != null) icon.spriteName = Utils.GetGemPackIcon(icon);
				if (lb_name != null) lb_name.text = Utils.ShowText(LabelType.FIRT_LETTER_TO_UPPER, LocalizationText.GEM);
				break;
		}
	}
}
