using System.Collections;
using UnityEngine;

[System.Serializable]
public class shadowPaku : MonoBehaviour {
	public int charaAvailable;

	public virtual void CharaUpdate () {
	}
}
