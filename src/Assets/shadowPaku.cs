/*
 * CharaUpdate refreshes charaAvailable from the charaData table on mainCamera, indexed by this
 * object's charaID1.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class shadowPaku : MonoBehaviour {
	public int charaID1;
	public int charaAvailable;
	public GameObject mainCamera;

	//解放されていればショーに出る
	public virtual void CharaUpdate () {
		charaData charaData = (charaData)mainCamera.GetComponent(typeof(charaData));
		charaAvailable = charaData.charaAvailable[charaID1];
	}
}
