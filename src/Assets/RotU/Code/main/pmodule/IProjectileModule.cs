/*
 * Base step of projectile movement chains: each module updates direction and position by reference
 * every frame and returns true while still running; nextModule links modules into chains.
 */
using UnityEngine;

namespace rot.main.pmodule
{
    public class IProjectileModule
    {
        public IProjectileModule nextModule;

        public bool Process(float dt, ref Vector3 forwardDir, ref Vector3 posAbs)
        {
            // forwardDir is passed as both refs, so anything written to movingDir also lands in
            // forwardDir.
            return Process(dt, ref forwardDir, ref posAbs, ref forwardDir);
        }
        public virtual void Init()
        {
        }
        //return true:還沒飛完，還在繼續飛。 然後client side會用此回傳值判斷是否回收obj
        //return false:飛到定好的終點了，結束飛行
        public virtual bool Process(float dt, ref Vector3 forwardDir, ref Vector3 posAbs, ref Vector3 movingDir) 
        {
            return false;
        }
    }
}
