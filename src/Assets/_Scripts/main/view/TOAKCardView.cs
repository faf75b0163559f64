/*
 * Shows one card of the two-of-a-kind board, moving between face down, turning and face up. Setup
 * and OnFlip both pass the map item through UpdateRevealData, which resolves a flipped card's
 * reward through the event config. Tapping a face-down card with flip chances left asks for
 * confirmation and then dispatches a flip request; OnFlip later runs the Show coroutine on the
 * card whose id matches. Show finishes by dispatching refreshTOAKSignal, hiding the input block
 * and running the caller's callback.
 */
using drataTo.Utils.Core;
using rot.config;
using rot.main.datamanager;
using rot.main.signals;
using rot.net.model;
using rot.net.model.send;
using System.Collections;
using UnityEngine;

namespace rot.main.view
{
	public class TOAKCardView : strange.extensions.mediation.impl.View
	{
        private enum CardState
        {
            FACE_UP,
            FACE_DOWN,
            TURNING
        }

		public GameObject matchedObj;
		public ItemInfoDisplayView display;
		public ChestShopItemEffectView effects;

		private rot.net.MapItem mapItemData;
        private ItemInfo revealedData;

        /// <summary>
        /// Only FACE_DOWN accepts taps; TURNING covers the flip animation so repeated taps are
        /// ignored.
        /// </summary>
        private CardState state;
		private int cardIndex;

        private UISprite bg;
		private TweenRotation tweenRot;

        void Awake()
        {
            bg = GetComponent<UISprite>();
            tweenRot = GetComponent<TweenRotation>();
			tweenRot.from = Vector3.zero;
			// The tween turns the card from 0 to 80 degrees around Y, and the face is swapped
			// half-way through it.
			tweenRot.to = new Vector3(0, 80, 0);
			UIEventListener.Get(gameObject).onClick += Flip;
        }

		public void Setup(int index, rot.net.MapItem mapItemData)
		{
			cardIndex = index;
			UpdateRevealData(mapItemData);

			if (revealedData == null)
			{
				SetFaceDown();
			}
			else
			{
				SetFaceUp();
				display.Show(revealedData);
			}

			NGUITools.SetActive(matchedObj, IsMatched());
		}

		public void OnFlip(OnTOAKFlipCardSuccessParameters param)
		{
			// Every card may receive the same result, so each one acts only on its own map item
			// id.
			if (param.mapItem.id == mapItemData.id)
			{
				UpdateRevealData(param.mapItem);
				StartCoroutine(Show(revealedData, param.callbackFlipDone));
			}
		}

		private void UpdateRevealData(rot.net.MapItem mapItemData)
		{
			this.mapItemData = mapItemData;
			if (mapItemData.flipped)
			{
				var config = Service.Get<ConfigManager>().GetEventTwoOfAKindConfig();
				// The card id yields a rewardId, which selects a preload reward whose reward item
				// is then displayed.
				revealedData = config.GetPreloadRewardById(config.GetCardById(mapItemData.cardId).rewardId).reward;
			}
			else
			{
				revealedData = null;
			}
		}

        private void SetFaceDown()
        {
			state = CardState.FACE_DOWN;
            display.Hide();
            bg.spriteName = "card-bg";
        }

		private void SetFaceUp()
		{
			state = CardState.FACE_UP;
			bg.spriteName = "card-fg";
		}

		IEnumerator Show(ItemInfo data, EventDelegate callback)
		{
			state = CardState.TURNING;

			tweenRot.ResetToBeginning();
			tweenRot.PlayForward();
			SoundManager.Get().PlaySfx(UISfx.SFX_TOAK_FLIP, false, false);

			// With a 0.4 s tween the face swaps at 0.2 s.
			yield return new WaitForSeconds(tweenRot.duration / 2f);

			SetFaceUp();
			display.Show(data);
			effects.PlayEffect(5);

			yield return new WaitForSeconds(0.25f);

			NGUITools.SetActive(matchedObj, IsMatched());

			Service.Get<SignalManager>().refreshTOAKSignal.Dispatch();
			Service.Get<SignalManager>().hideBlockInputPopupSignal.Dispatch();
			if (callback != null)
			{
				callback.Execute();
			}
		}

        private void Flip(GameObject o)
        {
            if (state != CardState.FACE_DOWN)
            {
                return;
            }

			if (Service.Get<UserData>().eventData.twoOfAKindData.flipChance <= 0)
			{
				Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(
					new ErrorPopupParameter(Localization.Get("NOT_ENOUGH_TWO_OF_A_KIND_FLIP_CHANCE"), LocalizationText.OK_UPCASE, null, ErrorPopupPriority.DEFAULT));
				return;
			}

            // The request carries only the map item id; the card stays face down until OnFlip
            // receives a matching item.
            EventDelegate callback = new EventDelegate(() =>
				{
					Service.Get<SignalManager>().sendTwoOfAKindFlipCardSignal.Dispatch(
						new SendTwoOfAKindFlipCard(mapItemData.id));
				});

            Service.Get<SignalManager>().showConfirmPopupSignal.Dispatch(new ConfirmPopupParameter(null,
                LocalizationText.TOAK_CONFIRM_FLIP_CARD, null, callback, LocalizationText.CANCEL_UPCASE, LocalizationText.CONFIRM_UPCASE));
        }

		bool IsMatched()
		{
			return mapItemData != null && mapItemData.matched;
		}
	}
}
