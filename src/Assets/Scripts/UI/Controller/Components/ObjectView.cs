/*
 * Wraps one pooled GameObject so callers can place, move, turn and recycle it without touching its
 * Transform directly. The path-taking constructor spawns the object from ObjectPool and places it
 * in one step; if the path is null or no object is spawned, gameObject stays null and the move and
 * rotate methods do nothing. DestroyGameObject hands the object back to the pool but leaves the
 * field set.
 */
using UnityEngine;
using Xft;

namespace rot.main.components
{
    public class ObjectView
    {
        #region attribute

        // game object of object view
        public GameObject gameObject;

        #endregion

        #region constructor
        
        public ObjectView(){}

        /// <summary>
        /// Spawning and placement happen together, so a non-null gameObject is already at pos and
        /// facing forwardDir.
        /// </summary>
        public ObjectView(string modelPath, Vector3 pos, Vector3 forwardDir, bool hasTrail)
        {
            if (modelPath == null) return;
            UpdateGameObjectTransform(ObjectPool.SpawnEffect(modelPath), pos, forwardDir, hasTrail);
        }

		private void UpdateGameObjectTransform(GameObject go, Vector3 pos, Vector3 forwardDir, bool hasTrail)
        {
            if (go == null) return; 
            XWeaponTrail weapon = null;
            // The first XWeaponTrail found in the children, including inactive ones, is turned off
            // before the object moves and back on after, so the jump from where the pooled object
            // last was is not drawn as part of the trail.
            if (hasTrail)
			{
				XWeaponTrail[] weapons = go.GetComponentsInChildren<XWeaponTrail>(true);
				if (weapons != null && weapons.Length >= 1) weapon = weapons[0];
				if (weapon != null) weapon.Deactivate();
			}

			go.transform.position = pos;
			go.transform.forward = forwardDir;
			gameObject = go;
			if (hasTrail && weapon != null) weapon.Activate();
        }

        #endregion

        #region other functions
        public virtual void MoveBy(Vector3 moveAmount)
        {
            if (gameObject != null) gameObject.transform.position += moveAmount;
        }

        public virtual void RotateTo(Vector3 forwardDir)
        {
            if (gameObject != null) gameObject.transform.forward = forwardDir;
        }

        public virtual void MoveTo(Vector3 pos)
        {
            if (gameObject != null) gameObject.transform.position = pos;
        }

        public virtual void DestroyGameObject()
        {
            // Returns the object to the pool instead of destroying it; the field still points at
            // it afterwards.
            ObjectPool.Recycle(gameObject);
        }

        public GameObject GetGameObject()
        {
            return gameObject;
        }
        #endregion
    }
}
