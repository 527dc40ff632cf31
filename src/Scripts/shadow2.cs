using System.Collections;
using UnityEngine;

[System.Serializable]
public class shadow2 : MonoBehaviour {
	public bool touchStayOut;
	public bool touchStayRope;
	public float charaPower2;

	public virtual void Move () {
	}

	public virtual IEnumerator CharaUpdate () {
		yield break;
	}

	public virtual IEnumerator CpuMove () {
		yield break;
	}

	public virtual IEnumerator Effect4 () {
		yield break;
	}

	public virtual IEnumerator Effect5 () {
		yield break;
	}
}
