using System.Collections;
using UnityEngine;

public partial class nabePower : MonoBehaviour {
	public virtual IEnumerator In () {
		yield break;
	}
}
