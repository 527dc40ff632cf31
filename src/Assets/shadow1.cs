using System.Collections;
using UnityEngine;

[System.Serializable]
public class shadow1 : MonoBehaviour {
	public bool touchEnterOut;
	public bool touchEnterRope;
	public bool touchStayOut;
	public bool touchStayRope;
	public float charaPower1;

	public virtual void Move () {
	}

	public virtual IEnumerator CharaUpdate () {
		yield break;
	}

	public virtual IEnumerator CharaChange () {
		yield break;
	}

	public virtual IEnumerator Effect1 () {
		yield break;
	}

	public virtual IEnumerator Effect2 () {
		yield break;
	}

	public virtual IEnumerator Effect3 () {
		yield break;
	}

	public virtual IEnumerator Effect4 () {
		yield break;
	}

	public virtual IEnumerator Effect5 () {
		yield break;
	}
}
