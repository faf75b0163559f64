/*
 * Keeps the command sequence waiting until GameStaticData's retained-command list is empty,
 * checking once per frame on a coroutine, then releases so the next command can run.
 */
using strange.extensions.command.impl;
using System.Collections.Generic;
using drataTo.Utils;
using drataTo.Utils.Core;

public class CheckReleaseSequenceCmd : Command
{
    public CheckReleaseSequenceCmd()
    {
    }

    public override void Execute()
    {
        RotCoroutiner.StartCoroutine(Wait());
    }

    IEnumerator<object> Wait()
    {
        // Retain stops the command from counting as finished when Execute returns; the Release
        // below is what lets the sequence continue.
        Retain();
        while (Service.Get<GameStaticData>().GetRetainCmdList().Count > 0)
        {
            yield return null;
        }
        Release();
    }
}
