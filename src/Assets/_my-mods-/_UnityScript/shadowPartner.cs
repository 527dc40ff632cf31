using System.Collections;
using UnityEngine;

[System.Serializable]
public class shadowPartner : MonoBehaviour {
	public virtual void CharaUpdate () {
	}
}
