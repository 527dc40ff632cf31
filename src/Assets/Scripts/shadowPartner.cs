/*
 * Records where the partner's shadow stands when it wakes, and puts it back there on each
 * CharaUpdate, undoing any movement since.
 */
using System.Collections;
using UnityEngine;

//土俵わきで待つ相方 (partner はこの位置に立つ)
[System.Serializable]
public class shadowPartner : MonoBehaviour {
	public Vector3 startPosition;

	public virtual void Awake () {
		startPosition = transform.localPosition;
	}

	public virtual void CharaUpdate () {
		transform.localPosition = startPosition;
	}
}
