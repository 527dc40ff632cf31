using System.Collections;
using UnityEngine;

[System.Serializable]
public class titleKana2 : MonoBehaviour {
	public virtual void CharaUpdate () {
	}
}
