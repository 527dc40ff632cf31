using System.Collections;
using UnityEngine;

[System.Serializable]
public class title2 : MonoBehaviour {
	public int charaTitle;

	public virtual void CharaUpdate () {
	}
}
