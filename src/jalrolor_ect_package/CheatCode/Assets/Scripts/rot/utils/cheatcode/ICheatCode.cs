/*
 * Contract for cheat codes, each activated with an array of string parameters.
 */
using UnityEngine;

namespace rot.utils.cheatcode
{
	public interface ICheatCode
	{
		void Active(string[] parameters);
	}
}
