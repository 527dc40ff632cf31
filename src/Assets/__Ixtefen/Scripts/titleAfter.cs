using System.Collections;
using UnityEngine;

[System.Serializable]
public class titleAfter : MonoBehaviour {
	public virtual void CharaUpdate () {
	}
}
