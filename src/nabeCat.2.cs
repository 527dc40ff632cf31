using System.Collections;
using UnityEngine;

public partial class nabeCat : MonoBehaviour {
	public virtual IEnumerator In () {
		yield break;
	}
}
