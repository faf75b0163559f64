/*
 * Wraps an ObjectView created from a model path, position and facing, and forwards move, rotate
 * and destroy calls to it.
 */
using Artemis.Interface;
using rot.utils;
using rot.main.pmodule;
using UnityEngine;

namespace rot.main.components
{
    public class ObjectMediatorComponent : IComponent
    {
        
        public ObjectView view;

		/// <summary>
		/// Leaves view null; only DestroyGameObject tolerates that, and the other members need the
		/// four-argument constructor.
		/// </summary>
		public ObjectMediatorComponent()
		{
		}

        public ObjectMediatorComponent(string modelPath, Vector3 posWorldview, Vector3 forwardDir, bool hasTrail = false)
        {
            view = new ObjectView(modelPath, posWorldview, forwardDir, hasTrail);
        }

        public GameObject GetGameObject()
        {
            return view.GetGameObject();
        }

        public virtual void DestroyGameObject()
        {
            if (view != null)
            {
                view.DestroyGameObject();
            }
        }

        public void SetMovingBy(Vector3 moveAmount)
        {
            view.MoveBy(moveAmount);
        }

        public void SetMovingTo(Vector3 posWorldView)
        {
            view.MoveTo(posWorldView);
        }

        public void SetRotation(Vector3 forwardDir)
        {
            // A zero vector has no direction to face, so it is skipped.
            if (forwardDir != Vector3.zero)
            {
                view.RotateTo(forwardDir);
            }
        }
    }
}
