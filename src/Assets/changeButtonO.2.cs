using UnityEngine;

public partial class changeButtonO : MonoBehaviour {
	public virtual void CharaUpdate () {
	}
}
