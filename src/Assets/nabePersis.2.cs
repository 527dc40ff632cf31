using System.Collections;
using UnityEngine;

public partial class nabePersis : MonoBehaviour {
	public virtual IEnumerator In () {
		yield break;
	}
}
