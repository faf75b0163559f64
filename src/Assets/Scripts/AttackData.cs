/*
 * Plain holder for the flags and numbers of one attack; it has no behaviour of its own.
 */
using UnityEngine;

public class AttackData {
	public bool IsBoostAttack;
	public bool isCritical;
	public AttackType atkType;
	public bool ignoreDef;
	public int minCriD;
	public int maxCriD;
	public int atkPW;
	public int skillpower;

	public AttackData() {
	}
}
