/*
 * Creates a drataTo Logger and sets its ErrorLevels to LogLevel.Debug; the instance is held only
 * in a local.
 */
using strange.extensions.command.impl;
using UnityEngine;

namespace rot.command
{
    class InitLoggerCmd : Command
    {
        public InitLoggerCmd ()
        {
        }

        public override void Execute ()
        {
            var _logger = new drataTo.Utils.Diagnostics.Logger();
            _logger.ErrorLevels = drataTo.Utils.Diagnostics.LogLevel.Debug;
        }
    }
}
