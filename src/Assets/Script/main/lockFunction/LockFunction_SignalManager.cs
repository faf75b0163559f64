/*
 * Holds three injected signals for locking and unlocking heroes, and passes itself to Service.Set
 * when Initialization is called.
 */
using dratato.utils;
using strange.extensions.command.impl;
using strange.extensions.signal.impl;
using drataTo.Utils.Core;

namespace rot.main.lockFunction
{
    /// <summary>
    /// Lock function signal manager.
    /// </summary>
    public class LockFunctionSignalManager
    {

        public LockFunctionSignalManager()
        {

        }

        #region injections
        [Inject]
        public ClientSendLockHeroSignal clientSendLockHeroSignal { get; set; }
        [Inject]
        public SendLockHeroSignal sendLockHeroSignal { get; set; }
        [Inject]
        public SendUnlockHeroSignal sendUnlockHeroSignal { get; set; }
        #endregion

        #region DrataTo
        /// <summary>
        /// Call this only after injection: until the injector fills them, the three signal
        /// properties are null, and the instance given to Service.Set would still hold those nulls.
        /// </summary>
        public void Initialization()
        {
            Service.Set(this);
        }
        #endregion

    }

}
