using System.Collections;
using UnityEngine;

[System.Serializable]
public class bodyPartner : MonoBehaviour {
	public virtual IEnumerator CharaUpdate () {
		yield break;
	}
}
