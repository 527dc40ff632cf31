using System.Collections;
using UnityEngine;

[System.Serializable]
public class shadowPero : MonoBehaviour {
	public int charaAvailable;

	public virtual void CharaUpdate () {
	}
}
