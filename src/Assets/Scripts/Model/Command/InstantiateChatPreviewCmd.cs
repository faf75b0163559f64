/*
 * Takes an injected anchor object, but its Execute does nothing.
 */
using strange.extensions.command.impl;
using UnityEngine;

class InstantiateChatPreviewCmd : Command
{
    [Inject]
    public GameObject anchor { get; set; }

    public override void Execute()
    {
    }
}
