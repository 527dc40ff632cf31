using UnityEngine;

public partial class changeButtonU : MonoBehaviour {
	public virtual void CharaUpdate () {
	}
}
