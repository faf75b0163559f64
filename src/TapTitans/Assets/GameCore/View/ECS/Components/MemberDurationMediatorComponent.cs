/*
 * Shows a pooled duration bar that follows a pivot on the HUD and displays the hero's element. The
 * bar starts full, and UpdateDuration sets it to the fraction curDuration / maxLifeTime.
 */
namespace rot.main.components
{
    using Artemis.Interface;
	using rot.main.view;
    using UnityEngine;

    public class MemberDurationMediatorComponent : IComponent
    {

		private MemberDurationView view;
        private float maxLifeTime;

		public MemberDurationMediatorComponent(HeroData data, Transform pivot, float maxDuration)
        {
            this.maxLifeTime = maxDuration;
 			GameObject obj = ObjectPool.Spawn(MonoSingleton<HUDConfigInScene>.instance.MemberDurationBarPrefab, MonoSingleton<HUDConfigInScene>.instance.Root);
			obj.transform.localScale = Vector3.one;

			UIFollowTarget target = obj.GetComponent<UIFollowTarget> ();
			target.target = pivot;

			this.view = obj.GetComponent<MemberDurationView>();
            this.view.SetDuration(1);
			obj.GetComponentInChildren<ElementIconView>().ShowElement(data);
        }

        public void UpdateDuration(float curDuration)
        {
			if(this.view != null){
	            // Example: maxLifeTime 10 and curDuration 4 set the bar to 0.4.
	            this.view.SetDuration((curDuration) / this.maxLifeTime);
			}
		}

		public void Remove()
		{
			// Returns the bar's GameObject to the pool.
			ObjectPool.Recycle(this.view.gameObject);
		}

		public float GetMaxLifeTime()
		{
			return this.maxLifeTime;
		}

    }
}
