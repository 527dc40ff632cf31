using UnityEngine;

public partial class changeButtonBG : MonoBehaviour {
	public virtual void CharaUpdate () {
	}
}
