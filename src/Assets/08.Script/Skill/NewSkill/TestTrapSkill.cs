/*
 * An empty Unity component with only a parameterless constructor and no state.
 */
using UnityEngine;

public class TestTrapSkill : MonoBehaviour {
	public TestTrapSkill() {
	}
}
