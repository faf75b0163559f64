/*
 * Turns the mine table object on and off on request.
 */
using UnityEngine;

public class MyMineTable : MonoBehaviour {
    public void Show() {
        NGUITools.SetActive(gameObject, true);
    }

    public void Hide() {
        NGUITools.SetActive(gameObject, false);
    }
}
