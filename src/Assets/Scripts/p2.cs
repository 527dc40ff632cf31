/*
 * Positions and animates the second player's character sprite each frame by following its shadow
 * object. The x is copied from the shadow, z is derived from the shadow's y, and y is raised by an
 * offset that depends on matchStatus. Update then branches on gameMain.gameScene to flip facing,
 * tilt with the shadow's velocity, spawn sweat, start the win or lose coroutine, or launch a coin
 * burst. CharaUpdate must run first, since it loads the scale and offset that Update uses and
 * clears the flags that keep each coroutine to one start. The remaining public methods spawn
 * effect prefabs at the character or toggle head and body visibility.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class p2 : MonoBehaviour {
	
	/// <summary>
	/// Index into charaData's per-character arrays, copied from gameMain.charaID2 in CharaUpdate.
	/// </summary>
	public int charaID;
	public float charaTotalScale;
	public float charaTotalOffset;
	
	/// <summary>
	/// Latest arrow x direction and power, read only when more than one player is counted.
	/// </summary>
	public float moveDirection;
	public float movePower;
	public Vector2 moveVelocity;
	
	public GameObject sweat;
	/// <summary>
	/// Stays true while a Sweat coroutine runs, so the rope-touch check in Update spawns at most
	/// one sweat prefab every 0.4 seconds.
	/// </summary>
	public bool sweatOn;
	
	public GameObject loseSweatL;
	public GameObject loseSweatR;
	public bool loseSweatOn;
	
	/// <summary>
	/// Spawn rotation for the lose-sweat prefabs; LoseAction sets it to identity.
	/// </summary>
	public Quaternion angle;
	
	public GameObject crapS;
	public GameObject crapM;
	public GameObject crapL;
	
	public GameObject crapTextSuka;
	public GameObject crapTextS;
	public GameObject crapTextM;
	public GameObject crapTextL;
	
	public GameObject catText;

	public GameObject shockS;
	public GameObject shockM;
	public GameObject shockL;
	
	public GameObject starCoin;
	/// <summary>
	/// Set when the result or coin coroutine starts so it runs once; only CharaUpdate clears it
	/// again.
	/// </summary>
	public bool actionFlag;
	
	public GameObject mainCamera;
	public GameObject effManager;
	public GameObject shadowP1;
	public GameObject shadowP2;
	public GameObject arrowP2;
	public GameObject pi2;
	
	public virtual void Start () {
	}
	
	public virtual void Update () {
		
		bool touch = true;
		
		gameMain mainScript = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		shadow2 shadow2S = (shadow2)shadowP2.GetComponent(typeof(shadow2));
		effectManager effectManager = (effectManager)effManager.GetComponent(typeof(effectManager));
		
		//---位置
		
		//毎フレーム毎x座標更新
		
		float tmp2 = shadow2S.transform.localPosition.x;
		Vector3 tmp22 = this.transform.localPosition;
		tmp22.x = tmp2;
		this.transform.localPosition = tmp22;
		
		// Lower shadows get lower z, which sets depth order: a shadow y of 2 gives z = 2/10 - 1 =
		// -0.8.
		float tmp24 = shadow2S.transform.localPosition.y / 10 - 1;
		Vector3 tmp232 = this.transform.localPosition;
		tmp232.z = tmp24;
		this.transform.localPosition = tmp232;
		
		if(mainScript.matchStatus == 0)
		{
			float tmp3 = shadow2S.transform.localPosition.y + charaTotalOffset;
			Vector3 tmp31 = this.transform.localPosition;
			tmp31.y = tmp3;
			this.transform.localPosition = tmp31;
			//charaTotalScaleは、初めに測り毎フレームの更新はしない
		}else if(mainScript.matchStatus == 1)
		{
			// With matchStatus 1 the body sits lower, at 70% of the offset: an offset of 1 lifts
			// it 0.7 above the shadow. Other statuses leave y to coroutines such as WinAction.
			float tmp3 = shadow2S.transform.localPosition.y + charaTotalOffset * 0.7f;
			Vector3 tmp31 = this.transform.localPosition;
			tmp31.y = tmp3;
			this.transform.localPosition = tmp31;
		}
		
		//---いつも通り移動時
		if(mainScript.gameScene == 1 || mainScript.gameScene == 4 || mainScript.gameScene == 5 || mainScript.gameScene == 12)
		{
			ChangeDirection();
		}
		
		//---定時角士の体を動かす
		if(mainScript.gameScene == 2)
		{
			if(shadow2S.touchStayOut == false && mainScript.matchStatus == 0)
			{
				ChangeDirection();
				ChangeNoun();
			}
			
			// touch is always true, so this tests touchStayRope directly.
			if(shadow2S.touchStayRope == touch && mainScript.matchStatus == 0 && sweatOn == false)
			{
				sweatOn = true;
				StartCoroutine(Sweat());
			}
		}
		
		//---結果時のアクション
		else if(mainScript.gameScene == 6 && actionFlag == false)
		{
			actionFlag = true;
			
			if(mainScript.matchStatus == 2)
			{
				StartCoroutine(WinAction());
			}else if(mainScript.matchStatus == 1)
			{
				StartCoroutine(LoseAction());
			}
		}
		
		//---n:n時に持ち場を離れるとき
		else if(mainScript.gameScene == 18)
		{
			// sceneSub 29 and above gives a positive x scale; below that the sprite is mirrored.
			if(effectManager.sceneSub >= 29)
			{
				Vector3 tmpScale = this.transform.localScale;
				tmpScale.x = 1 * charaTotalScale;
				this.transform.localScale = tmpScale;
			}else{
				Vector3 tmpScale = this.transform.localScale;
				tmpScale.x = -1 * charaTotalScale;
				this.transform.localScale = tmpScale;
			}
		}
		
		//---ドス恋
		else if(mainScript.gameScene == 23 && effectManager.sceneSub == 3 && actionFlag == false)
		{
			actionFlag = true;
			
			StartCoroutine(GiveDoscoin200());
			
		}
		
	}
	
	/// <summary>
	/// Resets motion and flag state and reloads size data; call it before Update relies on
	/// charaTotalScale and charaTotalOffset. A charaID outside the charaData arrays throws here.
	/// </summary>
	public virtual void CharaUpdate () {
		
		//---初期化
		
		moveDirection = 0;
		movePower = 0;
		moveVelocity = new Vector2(0, 0);
		sweatOn = false;
		loseSweatOn = false;
		actionFlag = false;
		
		//---データ
		
		gameMain mainScript = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		
		charaID = mainScript.charaID2;
		
		//写真誘導画面なら1.75倍
		charaData cd = (charaData)mainCamera.GetComponent (typeof(charaData));
		charaTotalScale = cd.charaTotalScale[charaID];
		charaTotalOffset = cd.charaTotalOffset[charaID];
		
		// Scene 8 enlarges both values: a scale of 2 becomes 3.5.
		if(mainScript.gameScene == 8)
		{
			charaTotalScale *= 1.75f;
			charaTotalOffset *= 1.75f;
		}
		
		//---向きと角度（初め）
		
		//向き
		Vector3 tmpScaleX = this.transform.localScale;
		// The character starts mirrored on x, with y kept positive at the same magnitude.
		tmpScaleX.x = -1 * charaTotalScale;
		this.transform.localScale = tmpScaleX;
		
		Vector3 tmpScaleY = this.transform.localScale;
		tmpScaleY.y = charaTotalScale;
		this.transform.localScale = tmpScaleY;
		
		//角度
		Quaternion tmpRot = this.transform.localRotation;
		// This writes the quaternion's raw z component, not an angle in degrees, and the tilt code
		// below does the same.
		tmpRot.z = 0;
		this.transform.localRotation = tmpRot;
	}
	
	/// <summary>
	/// With one player the sprite faces by comparing shadow positions. Otherwise it follows arrow
	/// input, and power at or below 0.1 keeps the previous facing. A direction of exactly 0 counts
	/// as negative.
	/// </summary>
	public virtual void ChangeDirection () {

		controlManager cm = (controlManager)mainCamera.GetComponent (typeof(controlManager));

		if(cm.playerTotalNum == 1)
		{
			float position1 = shadowP1.transform.localPosition.x;
			float position2 = shadowP2.transform.localPosition.x;
			
			if(position1 < position2)
			{
				Vector3 tmpScale = this.transform.localScale;
				tmpScale.x = 1 * charaTotalScale;
				this.transform.localScale = tmpScale;
			}else{
				Vector3 tmpScale = this.transform.localScale;
				tmpScale.x = -1 * charaTotalScale;
				this.transform.localScale = tmpScale;
			}
		}else{
	
			//arrowのscript
			arrow2 arrow2S = (arrow2)arrowP2.GetComponent(typeof(arrow2));
		
			moveDirection = arrow2S.moveDirection.x;
			movePower = arrow2S.movePower;
		
			if(movePower <= 0.1f)
			{
			//何もしない
			}else{
			
				if(moveDirection <= 0)
				{
					Vector3 tmpScale = this.transform.localScale;
					tmpScale.x = -1 * charaTotalScale;
					this.transform.localScale = tmpScale;
				}else{
					Vector3 tmpScale = this.transform.localScale;
					tmpScale.x = 1 * charaTotalScale;
					this.transform.localScale = tmpScale;
				}
			}
		}
	}
	
	/// <summary>
	/// Tilts against the direction of travel in proportion to speed: a speed of 6 moving right sets
	/// z to -0.2, and moving left sets it to +0.2. Speeds at or below 0.1 keep the last tilt.
	/// </summary>
	public virtual void ChangeNoun () {
		
		//---向きと角度
		
		moveVelocity = shadowP2.GetComponent<Rigidbody2D>().velocity;
		
		if(moveVelocity.magnitude <= 0.1f)
		{
			//何もしない
		}else{
			
			if(moveVelocity.x >= 0)
			{
				Quaternion tmpRot = this.transform.localRotation;
				tmpRot.z = -moveVelocity.magnitude / 30;
				this.transform.localRotation = tmpRot;
			}else{
				Quaternion tmpRot = this.transform.localRotation;
				tmpRot.z = moveVelocity.magnitude / 30;
				this.transform.localRotation = tmpRot;
			}
		}
	}
	
	public virtual IEnumerator Sweat () {
		
		Instantiate(sweat, this.transform.position, this.transform.rotation);
		
		yield return new WaitForSeconds(0.4f);
		
		sweatOn = false;
	}
	
	//画面中央に向けて頭の汗　for lose action
	public virtual IEnumerator LoseAction () {
		
		angle.eulerAngles = new Vector3(0, 0, 0);
		
		// The tilt is +0.7 on the left half (x < 0) and -0.7 on the right. The prefab choice also
		// depends on facing: a mirrored sprite on the left gets L, on the right R, and an
		// unmirrored sprite reverses that.
		if(this.transform.localScale.x < 0)
		{
			if(this.transform.localPosition.x < 0)
			{
				Quaternion tmpRot = this.transform.localRotation;
				tmpRot.z = 0.7f;
				this.transform.localRotation = tmpRot;
				
				yield return new WaitForSeconds(0.5f);
				Instantiate(loseSweatL, this.transform.position, angle);
				
			}else{
				Quaternion tmpRot = this.transform.localRotation;
				tmpRot.z = -0.7f;
				this.transform.localRotation = tmpRot;
				
				yield return new WaitForSeconds(0.5f);
				Instantiate(loseSweatR, this.transform.position, angle);
			}
		}else{
			if(this.transform.localPosition.x < 0)
			{
				Quaternion tmpRot = this.transform.localRotation;
				tmpRot.z = 0.7f;
				this.transform.localRotation = tmpRot;
				
				yield return new WaitForSeconds(0.5f);
				Instantiate(loseSweatR, this.transform.position, angle);
			}else{
				Quaternion tmpRot = this.transform.localRotation;
				tmpRot.z = -0.7f;
				this.transform.localRotation = tmpRot;
				
				yield return new WaitForSeconds(0.5f);
				Instantiate(loseSweatL, this.transform.position, angle);
			}
		}
	}
	
	
	//何回か飛ぶ アニメはそんなに速くないはず
	public virtual IEnumerator WinAction () {
		
		// matchStatus is 2 when this starts, so Update's y assignments don't run and the heights
		// set here stand. The sequence lasts about 2.6 seconds: 0.1 + 10×0.1 + 3×0.3 + 2×0.3.
		shadow2 shadow2S = (shadow2)shadowP2.GetComponent(typeof(shadow2));
		
		yield return new WaitForSeconds(0.1f);
		
		for(int i = 0; i < 10; i++)
		{
			float tmp = shadow2S.transform.localPosition.y + charaTotalOffset * 0.7f;
			Vector3 tmp1 = this.transform.localPosition;
			tmp1.y = tmp;
			this.transform.localPosition = tmp1;
			
			// The tilt is cleared after half a second at the lowered height.
			if(i == 4)
			{
				Quaternion tmpRot = this.transform.localRotation;
				tmpRot.z = 0;
				this.transform.localRotation = tmpRot;
			}
			
			yield return new WaitForSeconds(0.1f);
		}
		
		for(int j = 0; j < 3; j++)
		{
			// Each hop puts the body at 1.5× the offset for 0.3 seconds, then drops it to the
			// normal offset.
			float tmpUp = shadow2S.transform.localPosition.y + charaTotalOffset * 1.5f;
			Vector3 tmpUp1 = this.transform.localPosition;
			tmpUp1.y = tmpUp;
			this.transform.localPosition = tmpUp1;
			
			yield return new WaitForSeconds(0.3f);
			
			float tmpDown = shadow2S.transform.localPosition.y + charaTotalOffset;
			Vector3 tmpDown1 = this.transform.localPosition;
			tmpDown1.y = tmpDown;
			this.transform.localPosition = tmpDown1;
			
			if(j < 2)
			{
				yield return new WaitForSeconds(0.3f);
			}
		}
	}
	
	//---crapVoice
	
	public virtual void CrapSuka () {
		
		// The local position and rotation are passed to Instantiate, which treats them as
		// world-space values.
		Vector3 crapPosition = this.transform.localPosition;
		
		Quaternion crapAngle = this.transform.localRotation;
		
		Instantiate(crapTextSuka, crapPosition, crapAngle);
	}
	
	/// <summary>
	/// Spawns the small-size text, effect and shock together; CrapM and CrapL do the same with
	/// their own sizes.
	/// </summary>
	public virtual void CrapS () {
		
		Vector3 crapPosition = this.transform.localPosition;
		
		Quaternion crapAngle = this.transform.localRotation;
		
		Instantiate(crapTextS, crapPosition, crapAngle);
		Instantiate(crapS, crapPosition, crapAngle);
		Instantiate(shockS, crapPosition, crapAngle);
	}
	
	public virtual void CrapM () {
		
		Vector3 crapPosition = this.transform.localPosition;
		
		Quaternion crapAngle = this.transform.localRotation;
		
		Instantiate(crapTextM, crapPosition, crapAngle);
		Instantiate(crapM, crapPosition, crapAngle);
		Instantiate(shockM, crapPosition, crapAngle);
	}
	
	public virtual void CrapL () {
		
		Vector3 crapPosition = this.transform.localPosition;
		
		Quaternion crapAngle = this.transform.localRotation;
		
		Instantiate(crapTextL, crapPosition, crapAngle);
		Instantiate(crapL, crapPosition, crapAngle);
		Instantiate(shockL, crapPosition, crapAngle);
	}
	
	//---画面誘導時の叫び声
	
	public virtual void Shout () {
		
		Vector3 crapPosition = this.transform.localPosition;
		
		Quaternion crapAngle = this.transform.localRotation;
		
		Instantiate(catText, crapPosition, crapAngle);
		Instantiate(shockL, crapPosition, crapAngle);
	}
	
	//---パイプ
	
	public virtual void PiOn () {
		// HeadP2 and BodyP2 are found by name on every call; if either object is missing,
		// GetComponent is called on null and throws.
		head2 head2S = (head2)UnityEngine.GameObject.Find("HeadP2").GetComponent(typeof(head2));
		body2 body2S = (body2)UnityEngine.GameObject.Find("BodyP2").GetComponent(typeof(body2));
		
		head2S.Unvisible();
		body2S.Unvisible();
		
		// The pi2 prefab appears 0.2 units above the character while the head and body are hidden.
		Vector3 piPosition = this.transform.localPosition + new Vector3(0, 0.2f, 0);
		
		Quaternion piAngle = this.transform.localRotation;
		
		Instantiate(pi2, piPosition, piAngle);
	}
	
	/// <summary>
	/// Only restores head and body visibility; the pi2 instance from PiOn is left in place.
	/// </summary>
	public virtual void PiOff () {
		head2 head2S = (head2)UnityEngine.GameObject.Find("HeadP2").GetComponent(typeof(head2));
		body2 body2S = (body2)UnityEngine.GameObject.Find("BodyP2").GetComponent(typeof(body2));
		
		head2S.Visible();
		body2S.Visible();
	}

	//doscoin200獲得時のパーティクルの出方
	public virtual IEnumerator GiveDoscoin200 ()
	{
		// WaitForSeconds resumes no sooner than the next frame, so at most one coin spawns per
		// frame, and at 60 fps the 200 coins take about 3.3 seconds.
		for(int i = 0; i < 200; i++)
		{
			Instantiate(starCoin, this.transform.position, this.transform.rotation);
			
			yield return new WaitForSeconds(0.01f);
		}
	}
	
}
