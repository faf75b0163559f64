/*
 * Runs the card-pick reward sequence after a battle. It lays out the reward cards, plays an
 * inspector-configured list of timed actions (show, hide, shuffle, enable picking, auto pick),
 * lets one card be picked, then opens the result popup. Init must run before StartActions. Init
 * builds the rewards so that the first victory reward sits in a random slot. Update then advances
 * one action at a time through WAITING, PROCESSING and DONE. Whichever card is picked is shown
 * with that first reward, and the other cards are dealt the remaining rewards at random.
 */
using drataTo.Utils.Core;

using rot.main.datamanager;
using rot.net.model;

using strange.extensions.mediation.impl;

using System.Collections;
using System.Collections.Generic;

using UnityEngine;

namespace rot.main.view
{

    /// <summary>
    /// One step of the sequence, set up in the inspector; its progress and duration are changed in
    /// place while the sequence runs.
    /// </summary>
    [System.Serializable]
    public class RewarCardAction
    {
        [System.Serializable]
        public enum Type
        {
            DRAW_FACE_UP,
            DRAW_FACE_DOWN,
            SHUFFLE,
            ENABLE_PICK,
            AUTO_PICK,
            AUTO_PICK_MOVE,
        }

        public enum Progress
        {
            WAITING,
            PROCESSING,
            DONE,

        }

        public Type type;

        public Progress progress;

        /// <summary>
        /// The time the step stays PROCESSING before it is marked DONE; Update subtracts the frame
        /// time from it directly.
        /// </summary>
        public float duration = 7777777f;
    }

    public class RewardSelectionView : View
    {
        /// <summary>
        /// Scales the slot positions computed in GetDistance.
        /// </summary>
        const float DISTANCE_FACTOR = 250;

        public float delayToAutoShowResult = 3.0f;

        public GameObject label;

        public ButtonView button;

        public RewardCardView[] cards;

        public RewarCardAction[] actions;

        /// <summary>
        /// A value of -1 keeps Update idle until StartActions is called; an index past the last
        /// action also stops the sequence.
        /// </summary>
        int curAction = -1;

        List<ItemInfo> rewards;

        /// <summary>
        /// The index in rewards that holds the first victory reward, which is also the slot it was
        /// first dealt to.
        /// </summary>
        int trueRewardIndex;

        /// <summary>
        /// The countdown to the result popup; it is inactive while zero or negative.
        /// </summary>
        float durationToAutoShowResult;

        /// <summary>
        /// Makes only the first pick, manual or automatic, take effect.
        /// </summary>
        bool isRewardSelected;

        internal void Init()
        {
            // RandomSpawnCard must fill rewards before the loop reads rewards[i] for every card.
            RandomSpawnCard();
            for (int i = 0; i < cards.Length; i++)
            {
                cards[i].ID = i;
                cards[i].clickSignal.AddListener(ManualPick);
                SetCardInfo(rewards[i], i);
            }

            label.SetActive(false);
            button.SetActive(false);

            // A value of -1 keeps the auto-result countdown in Update off until a card is picked.
            durationToAutoShowResult = -1;
        }

        /// <summary>
        /// Needs at least as many victory rewards as cards. Example with 3 cards and rewards [A, B,
        /// C, D]: if the random slot is 1, slot 1 gets A, and slots 0 and 2 get two distinct draws
        /// from B, C and D.
        /// </summary>
        void RandomSpawnCard()
        {
            rewards = new List<ItemInfo>();
            // The rewards are copied so that the removals below do not shrink the stored victory
            // list.
            List<ItemInfo> rewardGold = new List<ItemInfo>(Service.Get<TemporaryCollectedRewardData>().GetVictoryRewards());
            ItemInfo trueReward = rewardGold[0];
            // Taking the first entry out keeps it from being drawn again for the other slots.
            rewardGold.Remove(trueReward);
            int trueRewardLocation = Service.Get<GameStaticData>().NFRandom.Range(0, cards.Length);
            trueRewardIndex = trueRewardLocation;
            for (int i = 0; i < cards.Length; i++)
            {
                if (i == trueRewardLocation)
                {
                    rewards.Add(trueReward);
                }
                else
                {
                    int randomReward = Service.Get<GameStaticData>().NFRandom.Range(0, rewardGold.Count);
                    rewards.Add(rewardGold[randomReward]);
                    rewardGold.RemoveAt(randomReward);
                }
            }
        }

        internal void StartActions()
        {
            curAction = 0;
        }

        void Update()
        {
            // The result countdown runs independently of the action sequence and calls PopupResult
            // once, on the frame it reaches zero.
            if (durationToAutoShowResult > 0)
            {
                durationToAutoShowResult -= Time.deltaTime;

                if (durationToAutoShowResult <= 0)
                {
                    PopupResult();
                }
            }

            if (curAction < 0 || curAction > actions.Length - 1)
            {
                return;
            }

            RewarCardAction action = actions[curAction];
            // An action is started on a WAITING frame and counts down while PROCESSING. It then
            // spends one DONE frame before the index advances, so the next action starts no sooner
            // than three frames after the previous one.
            switch (action.progress)
            {
                case RewarCardAction.Progress.WAITING:
                    ActivateAction();
                    break;
                case RewarCardAction.Progress.PROCESSING:
                    action.duration -= Time.deltaTime;
                    if (action.duration <= 0)
                    {
                        DeactivateAction();
                    }
                    break;

                case RewarCardAction.Progress.DONE:
                    curAction++;
                    break;
            }
        }

        void ActivateAction()
        {
            RewarCardAction action = actions[curAction];
            action.progress = RewarCardAction.Progress.PROCESSING;
            switch (action.type)
            {
                case RewarCardAction.Type.DRAW_FACE_UP:
                    ShowCards(true);
                    break;
                case RewarCardAction.Type.SHUFFLE:
                    ShuffleCards();
                    break;
                case RewarCardAction.Type.ENABLE_PICK:
                    EnablePickCards();
                    break;
                case RewarCardAction.Type.DRAW_FACE_DOWN:
                    ShowCards(false);
                    break;
                case RewarCardAction.Type.AUTO_PICK:
                    // Automatic picks always take card 0: AUTO_PICK lifts it by 0, and
                    // AUTO_PICK_MOVE lifts it by 100, as high as a manual pick.
                    AutoPickCard(0);
                    break;
                case RewarCardAction.Type.AUTO_PICK_MOVE:
                    AutoPickCard(100);
                    break;
            }
        }

        void DeactivateAction()
        {
            RewarCardAction action = actions[curAction];
            action.progress = RewarCardAction.Progress.DONE;

        }

        void ShowCards(bool faceUp)
        {
            // The sound is delayed by 0.1 so that it plays after the cards begin to move.
            StartCoroutine(DelayplaySound(0.1f));
            for (int i = 0; i < cards.Length; i++)
            {
                if (faceUp)
                {
                    cards[i].SetFaceUp();
                }
                else
                {
                    cards[i].SetFaceDown();
                }

                // Each card rises from y = -700 to its own slot's x at y = 0.
                cards[i].PlayTweenPosition(new Vector3(GetDistance(i), -700, 0), new Vector3(GetDistance(i), 0, 0), 0.1f, 0.35f);
            }
            Utils.CheckAndLoadAllAtlasInObject(gameObject);

        }
        IEnumerator DelayplaySound(float delay)
        {
            yield return new WaitForSeconds(delay);
            SoundManager.Get().PlaySfx(UISfx.DUNGEON_REWARD_SHUFFLED, false, false);
        }
        void ShuffleCards()
        {
            for (int i = 0; i < cards.Length; i++)
            {
                cards[i].SetFaceDown();
                // Every card is turned face down and tweened from the centre (0, 0) back out to
                // its slot.
                cards[i].PlayTweenPosition(new Vector3(0, 0, 0), new Vector3(GetDistance(i), 0, 0), 0.5f, 0.4f);
            }
        }

        void EnablePickCards()
        {
            for (int i = 0; i < cards.Length; i++)
            {
                cards[i].EnableSelection();
            }
            label.SetActive(true);
        }

        void AutoPickCard(float move)
        {
            SelectCard(0, move);
        }

        void ManualPick(int cardID)
        {
            SelectCard(cardID, 100);
        }

        /// <summary>
        /// The picked card is relabelled with the first victory reward before it flips, so the
        /// result does not depend on the chosen slot. Example: picking card 2 with trueRewardIndex
        /// 0 shows rewards[0] on card 2.
        /// </summary>
        void SelectCard(int cardID, float height)
        {
            if (isRewardSelected)
                return;
            isRewardSelected = true;

            SoundManager.Get().PlaySfx(UISfx.DUNGEON_REWARD_SELECTED, false, false);
            SetCardInfo(rewards[trueRewardIndex], cardID);
            StartCoroutine(cards[cardID].Flip());
            // The picked card rises from its slot at y = 0 up to the given height.
            cards[cardID].PlayTweenPosition(new Vector3(GetDistance(cardID), 0, 0), new Vector3(GetDistance(cardID), height, 0), 0, 0.35f);
            // Removing the shown reward leaves exactly cards.Length - 1 rewards for the other
            // cards, and each one is drawn once and then removed.
            rewards.RemoveAt(trueRewardIndex);
            for (int i = 0; i < cards.Length; i++)
            {
                if (i == cardID) continue;
                int randomCard = Service.Get<GameStaticData>().NFRandom.Range(0, rewards.Count);
                SetCardInfo(rewards[randomCard], i);
                StartCoroutine(cards[i].Flip());
                rewards.RemoveAt(randomCard);
            }

            label.SetActive(false);
            button.SetActive(true);

            // This starts the countdown that Update uses to open the result without further input.
            durationToAutoShowResult = delayToAutoShowResult;
        }

        /// <summary>
        /// Leaves the battle scene, requests the result popup and hides this view. It is reached
        /// from the countdown in Update, and it is also public for outside callers.
        /// </summary>
        public void PopupResult()
        {
            Service.Get<SignalManager>().exitBattleSceneSignal.Dispatch();
            Service.Get<SignalManager>().popupResultSignal.Dispatch();
            NGUITools.SetActive(gameObject, false);
        }

        void SetCardInfo(ItemInfo rInfo, int cardID)
        {
            cards[cardID].SetCard(rInfo);
        }

        /// <summary>
        /// With 3 cards, a is 250, which gives x = -250, 0 and 250 for IDs 0, 1 and 2; the step
        /// between slots equals a.
        /// </summary>
        float GetDistance(int cardID)
        {
            float a = DISTANCE_FACTOR * (cards.Length - 1) * 0.5f;
            return -a + a * cardID;
        }
    }
}
