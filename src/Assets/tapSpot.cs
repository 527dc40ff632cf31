using System.Collections;
using UnityEngine;

[System.Serializable]
public class tapSpot : MonoBehaviour {
	public virtual IEnumerator Swing () {
		yield break;
	}
}
