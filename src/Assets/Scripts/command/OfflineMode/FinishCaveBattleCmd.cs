/*
 * Finishes a cave battle on a coroutine that turns the win flag into a star count, 1 for a win and
 * 0 otherwise.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;

namespace rot.command
{
    public class FinishCaveBattleCmd : strange.extensions.command.impl.Command
    {
        [Inject]
        public bool isWin { set; get; }

        public override void Execute()
        {
            RotCoroutiner.StartCoroutine(Delay());
        }

        /// <summary>
        /// Dispatches the star count with the PvP damage duration, waits three seconds, and then
        /// dispatches the result popup signal.
        /// </summary>
        System.Collections.IEnumerator Delay()
        {
            int star = isWin ? 1 : 0;
            Service.Get<SignalManager>().finishBattleSignal.Dispatch(star,
                Service.Get<PvpDamageManager>().GetDuration());
            yield return new UnityEngine.WaitForSeconds(3);

            Service.Get<SignalManager>().popupResultSignal.Dispatch();
        }
    }
}
