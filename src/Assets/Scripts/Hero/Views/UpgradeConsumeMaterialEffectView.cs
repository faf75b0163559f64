/*
 * Animates one material being consumed. Container tweens play forward on the card, a disappear
 * sound plays after 0.2 s, and the consume particles start at once. After delays[0] seconds an
 * experience orb tweens toward the target. After delays[1] more seconds the orb hides, the hit
 * particles play and the optional callback runs. Reset rewinds the container and orb tweens so the
 * card can be shown again.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using System.Collections;

namespace rot.main.view
{
    public class UpgradeConsumeMaterialEffectView : MonoBehaviour
    {
        public Transform container;
        public Transform target;
        public GameObject expEffect;
        public ParticleSystem consumeEffect;
        public ParticleSystem hitEffect;
        /// <summary>
        /// Seconds before the orb launches, then the orb's flight time; PlayHit reads both entries.
        /// </summary>
        public float[] delays = new float[] { 1f, 0.5f };
        
        private UITweener[] containerTweens;
        private TweenPosition expTween;
        
        private EventDelegate callback;

        void Awake()
        {
            containerTweens = container.GetComponents<UITweener>();
            expTween = expEffect.GetComponent<TweenPosition>();
        }

        public void Play(Vector3 pos)
        {
            // The target is placed in world space, and PlayHit then uses its localPosition as the
            // orb's tween destination.
            target.position = pos;

            for (int i = 0; i < containerTweens.Length; i++)
            {
                containerTweens[i].PlayForward();
            }

            StartCoroutine(DelayPlayDisappear());

            consumeEffect.Play();
            StartCoroutine(PlayHit());
        }
        
        public void Reset()
        {
            for(int i = 0; i < containerTweens.Length; i++)
            {
                containerTweens[i].ResetToBeginning();
            }
            
            expTween.ResetToBeginning();
        }
        
        /// <summary>
        /// Parents the given object under the orb at its origin so it travels with the orb.
        /// </summary>
        public void SetMainEffect(GameObject obj)
        {
            obj.transform.parent = expEffect.transform;
            obj.transform.localPosition = Vector3.zero;
        }
        
        public void SetCallback(EventDelegate callback)
        {
            this.callback = callback;
        }

        private IEnumerator DelayPlayDisappear()
        {
            yield return new WaitForSeconds(0.2f);
            SoundManager.Get().PlaySfx(UISfx.UPGRADE_MATERIAL_DISAPPEARS);
        }

        private IEnumerator PlayHit()
        {
            yield return new WaitForSeconds(delays[0]);

            expEffect.SetActive(true);
            expTween.to = target.localPosition;
            expTween.PlayForward();
            SoundManager.Get().PlaySfx(UISfx.UPGRADE_TRANSFER_ENERGY);

            yield return new WaitForSeconds(delays[1]);

            expEffect.SetActive(false);
            hitEffect.Play();
            SoundManager.Get().PlaySfx(UISfx.UPGRADE_ABSORBS_ENERGY);

            if (callback != null)
            {
                callback.Execute();
            }
        }
    }
}
