using System.Collections;
using UnityEngine;

[System.Serializable]
public class titleKanaAfter : MonoBehaviour {
	public virtual void CharaUpdate () {
	}
}
