/*
 * Replaces the shared Tools.Random with an NFRandom seeded by UnityEngine.Random.Range(0, 100),
 * which yields one of 100 seeds, 0 to 99.
 */
using UnityEngine;
using System.Security.Cryptography;
using strange.extensions.command.impl;

public class InitDratatoRandomCmd : Command
{

    public InitDratatoRandomCmd()
    {

    }

    public override void Execute()
    {
        rot.utils.Tools.Random = new NFRandom(UnityEngine.Random.Range(0, 100));
    }
}
