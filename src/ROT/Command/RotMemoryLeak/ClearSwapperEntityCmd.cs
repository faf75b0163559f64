/*
 * Delegates to SwapperTools.ClearSwapper and keeps no state of its own.
 */
using rot.utils;
using strange.extensions.command.impl;

namespace rot.command {
    public class ClearSwapperEntityCmd : Command {
        public ClearSwapperEntityCmd() {
        }

        public override void Execute() {
            SwapperTools.ClearSwapper();
        }
    }
}
