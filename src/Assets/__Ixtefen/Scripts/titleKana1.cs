using System.Collections;
using UnityEngine;

[System.Serializable]
public class titleKana1 : MonoBehaviour {
	public virtual void CharaUpdate () {
	}
}
