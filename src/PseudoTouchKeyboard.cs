/*
 * Holds one public boolean, done, and has no behaviour of its own.
 */
using UnityEngine;

[System.Serializable]
public class PseudoTouchKeyboard : UnityEngine.MonoBehaviour
{
	public bool done;
}
