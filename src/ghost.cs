/*
 * Animates a ghost under a root object that carries nabeCat: it squashes and stretches in a loop,
 * now and then floats up 0.4 units and back down, and takes a fixed attack pose with a sound while
 * nabeCat.getFlag is set. Update starts each behaviour as a coroutine, and the boolean fields act
 * as locks between them. Attack takes priority, because Swing skips its scale steps while
 * attackFlag is set.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ghost : MonoBehaviour {
	public float width;
	public float height;

	public float y1;
	public bool swingStopFlag = false;
	public bool attackFlag = false;

	public GameObject parent;
	public bool upFlag;
	public bool downFlag;
	
	/// <summary>
	/// This runs in Awake, so the rest height and base scale are set before any Update. The ghost
	/// starts in the lowered state, with downFlag true and upFlag false.
	/// </summary>
	public void Awake () {
		y1 = 0.3f;
		transform.localPosition = new Vector3(transform.localPosition.x, y1, transform.localPosition.z);

		width = this.transform.localScale.x;
		height = this.transform.localScale.y;

		upFlag = false;
		downFlag = true;
	}
	
	// Update is called once per frame
	public void Update () {
		bool yes = true;

		// nabeCat is looked up every frame from the hierarchy root, so the root must carry that
		// component.
		parent = transform.root.gameObject;
		nabeCat nabeCat= parent.GetComponent(typeof(nabeCat)) as nabeCat;

		// While getFlag stays true, a new Attack starts as soon as the previous one clears
		// attackFlag, so the sound repeats every 0.3 seconds.
		if(nabeCat.getFlag == yes && !attackFlag) StartCoroutine_Auto(Attack());
		if(!swingStopFlag && !attackFlag) StartCoroutine_Auto(Swing());
		// The integer Random.Range excludes its upper bound, so this fires on about one frame in
		// 99. Up and Down each set one flag at their start and clear the other at their end, so
		// both flags are true during a move and neither branch fires until it ends.
		if(Random.Range(1,100) == 1){
			if(upFlag == yes && !downFlag){
				StartCoroutine_Auto(Down());
			}else if(!upFlag &&downFlag == yes){
				StartCoroutine_Auto(Up());
			}
		}
	}

	/// <summary>
	/// Raises the ghost from y1 to y1 + 0.4 in eight 0.05-unit steps over 0.4 seconds. It leaves
	/// upFlag true and downFlag false, so the next random hit picks Down.
	/// </summary>
	public IEnumerator Up(){
		upFlag = true;

		transform.localPosition = new Vector3(transform.localPosition.x, y1 + 0.05f, transform.localPosition.z);
		yield return new WaitForSeconds(0.05f);
		transform.localPosition = new Vector3(transform.localPosition.x, y1 + 0.1f, transform.localPosition.z);
		yield return new WaitForSeconds(0.05f);
		transform.localPosition = new Vector3(transform.localPosition.x, y1 + 0.15f, transform.localPosition.z);
		yield return new WaitForSeconds(0.05f);
		transform.localPosition = new Vector3(transform.localPosition.x, y1 + 0.2f, transform.localPosition.z);
		yield return new WaitForSeconds(0.05f);
		transform.localPosition = new Vector3(transform.localPosition.x, y1 + 0.25f, transform.localPosition.z);
		yield return new WaitForSeconds(0.05f);
		transform.localPosition = new Vector3(transform.localPosition.x, y1 + 0.3f, transform.localPosition.z);
		yield return new WaitForSeconds(0.05f);
		transform.localPosition = new Vector3(transform.localPosition.x, y1 + 0.35f, transform.localPosition.z);
		yield return new WaitForSeconds(0.05f);
		transform.localPosition = new Vector3(transform.localPosition.x, y1 + 0.4f, transform.localPosition.z);
		yield return new WaitForSeconds(0.05f);
		downFlag = false;
	}

	/// <summary>
	/// Mirrors Up, stepping from y1 + 0.35 back to y1 over 0.4 seconds and restoring the lowered
	/// state.
	/// </summary>
	public IEnumerator Down(){
		downFlag = true;

		transform.localPosition = new Vector3(transform.localPosition.x, y1 + 0.35f, transform.localPosition.z);
		yield return new WaitForSeconds(0.05f);
		transform.localPosition = new Vector3(transform.localPosition.x, y1 + 0.3f, transform.localPosition.z);
		yield return new WaitForSeconds(0.05f);
		transform.localPosition = new Vector3(transform.localPosition.x, y1 + 0.25f, transform.localPosition.z);
		yield return new WaitForSeconds(0.05f);
		transform.localPosition = new Vector3(transform.localPosition.x, y1 + 0.2f, transform.localPosition.z);
		yield return new WaitForSeconds(0.05f);
		transform.localPosition = new Vector3(transform.localPosition.x, y1 + 0.15f, transform.localPosition.z);
		yield return new WaitForSeconds(0.05f);
		transform.localPosition = new Vector3(transform.localPosition.x, y1 + 0.1f, transform.localPosition.z);
		yield return new WaitForSeconds(0.05f);
		transform.localPosition = new Vector3(transform.localPosition.x, y1 + 0.05f, transform.localPosition.z);
		yield return new WaitForSeconds(0.05f);
		transform.localPosition = new Vector3(transform.localPosition.x, y1 + 0.0f, transform.localPosition.z);
		yield return new WaitForSeconds(0.05f);
		upFlag = false;
	}

	/// <summary>
	/// Each step is relative to the size stored in Awake and peaks at 1.15 times width and 0.85
	/// times height. A step is skipped once an Attack begins, and in that case the flag is left for
	/// Attack to clear.
	/// </summary>
	public IEnumerator Swing(){
		swingStopFlag = true;

		yield return new WaitForSeconds(0.05f);
		if(!attackFlag){
			transform.localScale = new Vector3(width * 1.05f, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, height * 0.95f, transform.localScale.z);
		}
		yield return new WaitForSeconds(0.05f);
		if(!attackFlag){
			transform.localScale = new Vector3(width * 1.1f, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, height * 0.9f, transform.localScale.z);
		}
		yield return new WaitForSeconds(0.05f);
		if(!attackFlag){
			transform.localScale = new Vector3(width * 1.15f, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, height * 0.85f, transform.localScale.z);
		}
		yield return new WaitForSeconds(0.05f);
		if(!attackFlag){
			transform.localScale = new Vector3(width * 1.1f, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, height * 0.9f, transform.localScale.z);
		}
		yield return new WaitForSeconds(0.05f);
		if(!attackFlag){
			transform.localScale = new Vector3(width * 1.05f, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, height * 0.95f, transform.localScale.z);
		}
		yield return new WaitForSeconds(0.05f);
		if(!attackFlag){
			transform.localScale = new Vector3(width * 1f, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, height * 1f, transform.localScale.z);
		}
		yield return new WaitForSeconds(0.05f);
		if(!attackFlag) swingStopFlag = false;
	}

	public IEnumerator Attack(){
		swingStopFlag = true;
		attackFlag = true;
		AudioSource audioSource = this.GetComponent<AudioSource>();
		audioSource.Play();

		// The attack pose uses absolute scale values, not multiples of the stored size, and it
		// stays until the next Swing step overwrites it.
		transform.localScale = new Vector3(1.5f, transform.localScale.y, transform.localScale.z);
		transform.localScale = new Vector3(transform.localScale.x, 0.75f, transform.localScale.z);
		yield return new WaitForSeconds(0.3f);

		attackFlag = false;
		swingStopFlag = false;
	}
}
