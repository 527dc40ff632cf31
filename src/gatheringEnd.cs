/*
 * Animates a panel shown while gameMain.gameScene is 13: it slides up from y2 to y1, plays its
 * AudioSource once and pulses its scale in a loop. In any other scene, Update collapses it to zero
 * scale, parks it at y2 and stops the pulse, so the next entry into scene 13 starts fresh. Update
 * reads the gameMain component on mainCamera every frame. swingFlag and seFlag keep the pulse and
 * the sound from being restarted while they are running or already done.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class gatheringEnd : MonoBehaviour {
	public float speedIn;
	public float speedOut;

	public float x1;
	public float x2;

	public float y1;
	public float y2;

	public float width;
	public float height;

	public bool swingFlag = false;
	public bool seFlag = false;

	public GameObject mainCamera;

	// Use this for initialization
	public void Start () {
		x1 = 0;
		x2 = 0;

		y1 = 500;
		y2 = -500;

		speedIn = 500;
		speedOut = 1600;

		// The starting size is kept so that Swing can scale relative to it even after Update has
		// zeroed the scale.
		width = this.transform.localScale.x;
		height = this.transform.localScale.y;

		transform.localPosition = new Vector3(x2, transform.localPosition.y, transform.localPosition.z);
		transform.localPosition = new Vector3(transform.localPosition.x, y2, transform.localPosition.z);
	}
	
	// Update is called once per frame
	public void Update () {
		gameMain gameMain = mainCamera.GetComponent(typeof(gameMain)) as gameMain;

		// Rising at speedIn (500 units per second), the trip from -500 to 500 takes two seconds.
		// The last step may overshoot, and the next frame clamps the panel back to y1.
		if(gameMain.gameScene == 13){

			if(!swingFlag) StartCoroutine_Auto(Swing());
			if(!seFlag) PlaySE();
			if(transform.localPosition.y >= y1){
				transform.localPosition = new Vector3(transform.localPosition.x, y1, transform.localPosition.z);
			}else if(transform.localPosition.y < y1){
				transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y + (Time.deltaTime * speedIn), transform.localPosition.z);
			}
		}else{
			this.transform.localScale = new Vector3(0, this.transform.localScale.y, this.transform.localScale.z);
			this.transform.localScale = new Vector3(this.transform.localScale.x, 0, this.transform.localScale.z);

			transform.localPosition = new Vector3(transform.localPosition.x, y2, transform.localPosition.z);

			// Stopping the coroutines keeps a running Swing from restoring a visible scale after
			// the panel is hidden. Clearing both flags lets scene 13 restart the pulse and the
			// sound.
			StopAllCoroutines();
			swingFlag = false;
			seFlag = false;
		}
	}

	/// <summary>
	/// One pulse lasts 0.8 seconds in four 0.2-second steps. It peaks at 1.04 times width and 0.96
	/// times height, then returns to the stored size. Clearing swingFlag lets Update start the next
	/// pulse.
	/// </summary>
	public IEnumerator Swing(){
		swingFlag = true;

		this.transform.localScale = new Vector3(width * 1.02f, transform.localScale.y, transform.localScale.z);
		this.transform.localScale = new Vector3(transform.localScale.x, height * 0.98f, transform.localScale.z);
		yield return new WaitForSeconds(0.2f);

		this.transform.localScale = new Vector3(width * 1.04f, transform.localScale.y, transform.localScale.z);
		this.transform.localScale = new Vector3(transform.localScale.x, height * 0.96f, transform.localScale.z);
		yield return new WaitForSeconds(0.2f);

		transform.localScale = new Vector3(width * 1.02f, transform.localScale.y, transform.localScale.z);
		transform.localScale = new Vector3(transform.localScale.x, height * 0.98f, transform.localScale.z);
		yield return new WaitForSeconds(0.2f);

		transform.localScale = new Vector3(width * 1f, transform.localScale.y, transform.localScale.z);
		transform.localScale = new Vector3(transform.localScale.x, height * 1f, transform.localScale.z);
		yield return new WaitForSeconds(0.2f);
		swingFlag = false;
	}

	public void PlaySE(){
		seFlag = true;
		AudioSource audioSource = this.GetComponent<AudioSource>();
		audioSource.Play();
	}

}
