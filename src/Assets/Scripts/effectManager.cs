/*
 * Runs the game's scripted visual sequences from the main camera's gameMain state. Each frame,
 * Update reads gameScene and, while effectFlag is clear, starts the matching sequence: the opening
 * story, the king entrance, the epilogue, one of two transitions, or a generic ring effect. The
 * story sequences are step machines indexed by sceneSub. A timed step plays its effects, then
 * advances sceneSub and clears effectFlag so Update restarts the sequence at the next step; a
 * dialogue step opens one speaker's talk box and ends by setting the touch button's waitFlag.
 * Separately, balloons spawn at a throttled rate while gameScene is 9, and AfterMatch draws
 * labels, stars and balloon bursts from gameMain's match results.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class effectManager : MonoBehaviour {

	//Conditions setting
	public GameObject smallLetter;
	public GameObject letter;
	public GameObject unkleUp;
	public GameObject king;
	public GameObject nokotta;
	public GameObject win;
	public GameObject lose;
	/// <summary>
	/// winStarCurrent goes in the star slot that matches the winner's count, for example 2of2 when
	/// mode2Win1P is 2 and player 1 won. winStarPresent fills the lower slots.
	/// </summary>
	public GameObject winStarCurrent;
	public GameObject winStarPresent;
	/// <summary>
	/// position1 and position2 hold the win and lose labels for sides 1 and 2. position3 is read
	/// only in AfterMatch's modeSelect 1 branch, where a single label is shown.
	/// </summary>
	public Vector3 position1;
	public Vector3 position2;
	public Vector3 position3;
	/// <summary>
	/// Star slots named by side, slot and total. The three-star layout has no 2of3 field, so
	/// AfterMatch places the middle earlier star at the same side's Star1of1 position.
	/// </summary>
	public Vector3 position1Star1of1;
	public Vector3 position1Star1of2;
	public Vector3 position1Star2of2;
	public Vector3 position1Star1of3;
	public Vector3 position1Star3of3;
	public Vector3 position2Star1of1;
	public Vector3 position2Star1of2;
	public Vector3 position2Star2of2;
	public Vector3 position2Star1of3;
	public Vector3 position2Star3of3;
	/// <summary>
	/// Scratch value overwritten before every balloon spawn; it only keeps the last random spawn
	/// point.
	/// </summary>
	public Vector3 positionRandom;
	/// <summary>
	/// Set true at the start of every sequence so that Update, which checks it each frame, does not
	/// start the same sequence again. In this class only the timed steps of Opening and Epilogue
	/// clear it again.
	/// </summary>
	public bool effectFlag;
	/// <summary>
	/// Current step of Opening (0 to 33 and above), KingAppear (0, then 1 and above) or Epilogue (0
	/// to 9 and above). sceneSubTemp records the step whose talk box was last opened, so each step
	/// opens its box only once.
	/// </summary>
	public int sceneSub;
	public int sceneSubTemp;
	/// <summary>
	/// Dialogue index assigned just before each talk coroutine starts. It rises from 0 to 23
	/// through Opening and continues from 24 to 31 in Epilogue; this class only writes it.
	/// </summary>
	public int talkID;
	/// <summary>
	/// Used only by Update to reach gameMain. The other methods find the same component through the
	/// object named "Main Camera".
	/// </summary>
	public GameObject mainCamera;
	/// <summary>
	/// balloonFlag stays true while a StageBalloon coroutine is in its 0.4 s cooldown, which caps
	/// scene-9 spawns at about one balloon per 0.4 s.
	/// </summary>
	public GameObject balloon;
	public bool balloonFlag;
	/// <summary>
	/// Opening step 17 spawns a copy of this prefab at this object's position, and step 22 reads
	/// the grandma component from this same field.
	/// </summary>
	public GameObject gm;

	// Use this for initialization
	public virtual void Start () {

	}
	
	// Update is called once per frame
	public virtual void Update () {
		// Fetched every frame through the mainCamera field, so that field must be assigned or this
		// line throws.
		gameMain gameMain = (gameMain)mainCamera.GetComponent (typeof(gameMain));
		// Only one branch of this chain runs per frame, and each branch starts its sequence only
		// while effectFlag is false. Every sequence sets effectFlag before its first yield.
		// StartCoroutine runs a coroutine synchronously up to that first yield, so the next frame
		// already sees the flag set and no duplicate is started.
		if (gameMain.gameScene == 18 && !effectFlag) {
			StartCoroutine (Opening ());
		} else if (gameMain.gameScene == 22 && !effectFlag) {
			StartCoroutine (KingAppear ());
		} else if (gameMain.gameScene == 23 && !effectFlag) {
			StartCoroutine (Epilogue ());
		} else if (gameMain.gameScene == 8 && !effectFlag) {
			Fashion ();
		} else if (gameMain.gameScene == 9 && !effectFlag) {
			Stage();
		}else if (!effectFlag) {
			GeneralScene ();
		}
		// Balloons use their own flag, so they keep spawning through scene 9 whatever the value of
		// effectFlag and in addition to the Stage transition above.
		if (gameMain.gameScene == 9 && !balloonFlag) {
			StartCoroutine (StageBalloon());
		}
	}

	//General
	public virtual void GeneralScene () {
		// Nothing in this class clears effectFlag after this, so Update does not repeat the effect
		// until the flag is cleared from outside.
		effectFlag = true;

		dohyou dohyou = (dohyou)GameObject.Find ("Dohyou").GetComponent (typeof(dohyou));
		dohyou.Effect2 ();
	}

	//SceneTransition
	public virtual void Fashion () {
		// Same pattern as GeneralScene, but a white fade starts first and the ring plays Effect4.
		// Stage below differs only in using Effect5.
		effectFlag = true;

		Fade ();

		dohyou dohyou = (dohyou)GameObject.Find ("Dohyou").GetComponent (typeof(dohyou));
		dohyou.Effect4 ();
	}

	//SelectTransition
	public virtual void Stage() {
		effectFlag = true;

		Fade ();

		dohyou dohyou = (dohyou)GameObject.Find ("Dohyou").GetComponent (typeof(dohyou));
		dohyou.Effect5 ();
	}

	public virtual IEnumerator StageBalloon () {
		// The flag is set before the spawn so Update does not start a second balloon coroutine on
		// the next frame.
		balloonFlag = true;

		// X is a magnitude between 2 and 8 times a sign. The integer overload Random.Range(0, 2)
		// returns 0 or 1, so Random.Range(0, 2) * 2 - 1 is -1 or +1. For example, a magnitude of
		// 5.0 with a 0 gives x = -5, so a balloon never starts strictly between -2 and 2. The y of
		// -10 and z of -1 are fixed.
		positionRandom = new Vector3 (Random.Range (2.0f, 8.0f) * (Random.Range (0, 2) * 2 - 1), -10.0f, -1.0f);
		Instantiate (balloon, positionRandom, transform.rotation);

		// After 0.4 s the flag drops, and Update starts the next balloon on a following frame if
		// the scene is still 9.
		yield return new WaitForSeconds (0.4f);

		balloonFlag = false;
	}

	//Opening
	public virtual IEnumerator Opening () {
		// Collaborators are looked up again on every step, because Update restarts this coroutine
		// from the top for each sceneSub value.
		effectFlag = true;

		gameMain gameMain = (gameMain)GameObject.Find ("Main Camera").GetComponent (typeof(gameMain));
		shadow1 shadow1 = (shadow1)GameObject.Find ("ShadowP1").GetComponent (typeof(shadow1));
		shadow2 shadow2 = (shadow2)GameObject.Find ("ShadowP2").GetComponent (typeof(shadow2));
		dohyou dohyou = (dohyou)GameObject.Find ("Dohyou").GetComponent (typeof(dohyou));
		p1 p1 = (p1)GameObject.Find ("P1").GetComponent (typeof(p1));
		p2 p2 = (p2)GameObject.Find ("P2").GetComponent (typeof(p2));

		//Conditions waitForSeconds
		if (sceneSub == 0) {
			Fade ();
			SmallLetter ();
			yield return new WaitForSeconds (0.75f);
			dohyou.Effect3 ();
			yield return new WaitForSeconds (1);
			sceneSub++;
			effectFlag = false;
		} else if (sceneSub == 1) {
			// The shadow coroutine is started by this component, so it runs under this object's
			// lifetime and in parallel with the 1 s wait.
			StartCoroutine (shadow1.Effect1 ());
			yield return new WaitForSeconds (1);
			sceneSub++;
			effectFlag = false;
		}else if (sceneSub == 2) {
			// Dialogue steps set talkID and open one speaker's box, but change neither sceneSub
			// nor effectFlag. The talk coroutine ends by setting touchButton.waitFlag, and nothing
			// in this method moves past the step.
			talkID = 0;
			StartCoroutine (HiyokoTalk ());
		}else if (sceneSub == 3) {
			talkID = 1;
			StartCoroutine (OyakataTalk ());
		}else if (sceneSub == 4) {
			talkID = 2;
			StartCoroutine (HiyokoTalk ());
		}else if (sceneSub == 5) {
			// Steps 5 and 6 run shadow1's Effect2 and then Effect3, each followed by a 1 s wait,
			// and advance like step 1.
			StartCoroutine (shadow1.Effect2 ());
			yield return new WaitForSeconds (1);
			sceneSub++;
			effectFlag = false;
		} else if (sceneSub == 6) {
			StartCoroutine (shadow1.Effect3 ());
			yield return new WaitForSeconds (1);
			sceneSub++;
			effectFlag = false;
		}else if (sceneSub == 7) {
			talkID = 3;
			StartCoroutine (OyakataTalk ());
		}else if (sceneSub == 8) {
			talkID = 4;
			StartCoroutine (HiyokoTalk ());
		}else if (sceneSub == 9) {
			// Step 9: the text and unkleUp appear 0.75 s in, and 1 s later Wait sets waitFlag.
			// Like a dialogue step, it leaves sceneSub unchanged.
			yield return new WaitForSeconds (0.75f);
			Letter ();
			UnkleUp ();
			yield return new WaitForSeconds (1);
			StartCoroutine (Wait ());
		}else if (sceneSub == 10) {
			// Step 10 is only a 0.75 s pause before advancing.
			yield return new WaitForSeconds (0.75f);
			sceneSub++;
			effectFlag = false;
		}else if (sceneSub == 11) {
			talkID = 5;
			StartCoroutine (OyakataTalk ());
		}else if (sceneSub == 12) {
			talkID = 6;
			StartCoroutine (HiyokoTalk ());
		}else if (sceneSub == 13) {
			// Step 13 plays this object's AudioSource, the same one PlaySE uses, and turns on both
			// players' Pi state before the first twin line.
			AudioSource audioSource = GetComponent<AudioSource> ();
			audioSource.Play ();
			p1.PiOn ();
			p2.PiOn ();
			talkID = 7;
			StartCoroutine (TwinTalk ());
		}else if (sceneSub == 14) {
			talkID = 8;
			StartCoroutine (TwinTalk ());
		}else if (sceneSub == 15) {
			talkID = 9;
			StartCoroutine (TwinTalk ());
		}else if (sceneSub == 16) {
			talkID = 10;
			StartCoroutine (TwinTalk ());
		}else if (sceneSub == 17) {
			// Step 17 destroys every object tagged "Pi" before switching the players' Pi state
			// off, then spawns gm ahead of the first grandma line. FindGameObjectsWithTag returns
			// an empty array when no such object exists, and the loop then does nothing.
			GameObject[] targets = GameObject.FindGameObjectsWithTag ("Pi");
			for (int i = 0; i < targets.Length; i++) Destroy (targets [i]);
			p1.PiOff ();
			p2.PiOff ();
			Instantiate (gm, transform.position, transform.rotation);
			talkID = 11;
			StartCoroutine (GrandmaTalk ());
		}else if (sceneSub == 18) {
			talkID = 12;
			StartCoroutine (HiyokoTalk ());
		}else if (sceneSub == 19) {
			talkID = 13;
			StartCoroutine (OyakataTalk ());
		}else if (sceneSub == 20) {
			talkID = 14;
			StartCoroutine (GrandmaTalk ());
		}else if (sceneSub == 21) {
			talkID = 15;
			StartCoroutine (GrandmaTalk ());
		}else if (sceneSub == 22) {
			// Step 22 starts GiveDoscoin20 on the grandma component read from the gm field,
			// running alongside talk 16.
			grandma grandma = (grandma)gm.GetComponent (typeof(grandma));
			StartCoroutine(grandma.GiveDoscoin20 ());
			talkID = 16;
			StartCoroutine (GrandmaTalk ());
		}else if (sceneSub == 23) {
			talkID = 17;
			StartCoroutine (GrandmaTalk ());
		}else if (sceneSub == 24) {
			talkID = 18;
			StartCoroutine (HiyokoTalk ());
		}else if (sceneSub == 25) {
			talkID = 19;
			StartCoroutine (OyakataTalk ());
		}else if (sceneSub == 26) {
			talkID = 20;
			StartCoroutine (TwinTalk ());
		}else if (sceneSub == 27) {
			talkID = 21;
			StartCoroutine (GrandmaTalk ());
		}else if (sceneSub == 28) {
			// Step 28 runs both shadows' Effect4 at the same time and waits 2.75 s before
			// advancing.
			StartCoroutine (shadow1.Effect4 ());
			StartCoroutine (shadow2.Effect4 ());
			yield return new WaitForSeconds (2.75f);
			sceneSub++;
			effectFlag = false;
		} else if (sceneSub == 29) {
			// Step 29: the 0.75 s wait puts CharaUpdate and the ring's Effect2 after the fade has
			// started, and 1 s more passes before advancing.
			Fade ();
			yield return new WaitForSeconds (0.75f);
			CharaUpdate ();
			dohyou.Effect2 ();
			yield return new WaitForSeconds (1);
			sceneSub++;
			effectFlag = false;
		} else if (sceneSub == 30) {
			// Step 30 runs both shadows' Effect5 together and advances after 0.75 s.
			StartCoroutine (shadow1.Effect5 ());
			StartCoroutine (shadow2.Effect5 ());
			yield return new WaitForSeconds (0.75f);
			sceneSub++;
			effectFlag = false;
		}else if (sceneSub == 31) {
			talkID = 22;
			StartCoroutine (HiyokoTalk ());
		}else if (sceneSub == 32) {
			talkID = 23;
			StartCoroutine (OyakataTalk ());
		}else if (sceneSub >= 33) {
			// Final step, reached by any sceneSub of 33 or more: the same fade, character refresh
			// and ring effect, then control passes to gameMain. omakeFlag true leads to MainMenu;
			// otherwise BeforeMatch runs. effectFlag stays true, so Update does not restart
			// Opening while gameScene is still 18.
			Fade ();
			yield return new WaitForSeconds (0.75f);
			CharaUpdate ();
			dohyou.Effect3 ();
			if (gameMain.omakeFlag) {
				StartCoroutine (gameMain.MainMenu ());
			} else {
				StartCoroutine (gameMain.BeforeMatch ());
			}
		}
	}

	//KingAppear
	public virtual IEnumerator KingAppear () {
		// Unlike Opening, no branch here clears effectFlag or increments sceneSub.
		effectFlag = true;

		gameMain gameMain = (gameMain)GameObject.Find ("Main Camera").GetComponent (typeof(gameMain));
		dohyou dohyou = (dohyou)GameObject.Find ("Dohyou").GetComponent (typeof(dohyou));

		//KingAppear
		gameMain.firstKing = 1;
		// firstKing is set and saved on every run of this coroutine, including the final step,
		// before the branch is chosen.
		gameMain.SaveDataSetting ();

		// Step 0: after the fade, the characters refresh, the ring plays Effect1 and the king
		// prefab spawns. The 6 s wait holds off waitFlag, which is set through Wait.
		if (sceneSub == 0) {
			Fade ();
			yield return new WaitForSeconds (0.75f);
			CharaUpdate ();
			dohyou.Effect1 ();
			King ();
			yield return new WaitForSeconds (6);
			StartCoroutine (Wait ());
		} else if (sceneSub >= 1) {
			Fade ();
			yield return new WaitForSeconds (0.75f);
			CharaUpdate ();
			dohyou.Effect3 ();
			if (gameMain.omakeFlag) {
				StartCoroutine (gameMain.MainMenu ());
			} else {
				StartCoroutine (gameMain.BeforeMatch ());
			}
		}
	}

	//Epilogue
	public virtual IEnumerator Epilogue () {
		effectFlag = true;

		gameMain gameMain = (gameMain)GameObject.Find ("Main Camera").GetComponent (typeof(gameMain));

		//Conditions waitForSeconds
		if (sceneSub == 0) {
			// Only step 0 records firstEpilogue and saves. It then fades and waits 1.5 s before
			// the first line.
			gameMain.firstEpilogue = 1;
			gameMain.SaveDataSetting ();
			Fade ();
			yield return new WaitForSeconds (1.5f);
			talkID = 24;
			StartCoroutine (OyakataTalk ());
		} else if (sceneSub == 1) {
			talkID = 25;
			StartCoroutine (OyakataTalk ());
		} else if (sceneSub == 2) {
			talkID = 26;
			StartCoroutine (OyakataTalk ());
		} else if (sceneSub == 3) {
			// Step 3 is a silent 5 s pause between talks 26 and 27 that advances on its own.
			yield return new WaitForSeconds (5);
			sceneSub++;
			effectFlag = false;
		} else if (sceneSub == 4) {
			talkID = 27;
			StartCoroutine (OyakataTalk ());
		} else if (sceneSub == 5) {
			talkID = 28;
			StartCoroutine (OyakataTalk ());
		} else if (sceneSub == 6) {
			talkID = 29;
			StartCoroutine (OyakataTalk ());
		} else if (sceneSub == 7) {
			talkID = 30;
			StartCoroutine (OyakataTalk ());
		} else if (sceneSub == 8) {
			talkID = 31;
			StartCoroutine (OyakataTalk ());
		} else if (sceneSub >= 9) {
			// Final step for any sceneSub of 9 or more. Unlike Opening's final step, it plays no
			// ring effect.
			Fade ();
			yield return new WaitForSeconds (0.75f);
			CharaUpdate ();
			if (gameMain.omakeFlag) {
				StartCoroutine (gameMain.MainMenu ());
			} else {
				StartCoroutine (gameMain.BeforeMatch ());
			}
		}
	}

	//Fade
	public virtual void Fade () {
		// Finds "FadeWhite" on each call and runs its fade on this component, so the call returns
		// at once. Callers time their next action with their own waits, 0.75 s in every sequence
		// here.
		fade fade = (fade)GameObject.Find ("FadeWhite").GetComponent (typeof(fade));
		StartCoroutine (fade.Fade ());
	}

	//TalkFlagOnOff
	public virtual IEnumerator Wait () {
		// Sets touchButton.waitFlag after 0.4 s. It is the last action of every dialogue step, of
		// Opening step 9 and of KingAppear step 0.
		touchButton touchButton = (touchButton)GameObject.Find ("TouchButton").GetComponent (typeof(touchButton));

		yield return new WaitForSeconds (0.4f);

		touchButton.waitFlag = true;
	}

	//CharaUpdate
	public virtual void CharaUpdate () {
		// Refreshes both players' characters in a fixed order, first CharaUpdate1 and then
		// CharaUpdate2.
		gameMain gameMain = (gameMain)GameObject.Find ("Main Camera").GetComponent (typeof(gameMain));
		gameMain.CharaUpdate1 ();
		gameMain.CharaUpdate2 ();
	}

	//hiyoko
	public virtual IEnumerator HiyokoTalk () {
		// sceneSubTemp is set to sceneSub on entry, so a second call for the same step does
		// nothing. If both already match, as when each still holds 0 for a step-0 talk, no box
		// opens. All four boxes close first; 0.1 s later this speaker's box opens, and 0.2 s after
		// that Wait adds 0.4 s, so waitFlag turns true about 0.7 s after the call.
		if (sceneSubTemp != sceneSub) {
			sceneSubTemp = sceneSub;
			oyakataTalkBox oyakataTalkBox = (oyakataTalkBox)GameObject.Find ("OyakataTalkBox").GetComponent (typeof(oyakataTalkBox));
			hiyokoTalkBox hiyokoTalkBox = (hiyokoTalkBox)GameObject.Find ("HiyokoTalkBox").GetComponent (typeof(hiyokoTalkBox));
			twinTalkBox twinTalkBox = (twinTalkBox)GameObject.Find ("TwinTalkBox").GetComponent (typeof(twinTalkBox));
			grandmaTalkBox grandmaTalkBox = (grandmaTalkBox)GameObject.Find ("GrandmaTalkBox").GetComponent (typeof(grandmaTalkBox));
			StartCoroutine (hiyokoTalkBox.Close ());
			StartCoroutine (oyakataTalkBox.Close ());
			StartCoroutine (twinTalkBox.Close ());
			StartCoroutine (grandmaTalkBox.Close ());
			yield return new WaitForSeconds (0.1f);
			// Recorded again after the pause: if sceneSub changed during those 0.1 s, the newer
			// step also counts as already opened.
			sceneSubTemp = sceneSub;
			StartCoroutine (hiyokoTalkBox.Open ());
			yield return new WaitForSeconds (0.2f);
			StartCoroutine (Wait ());
		}
	}

	//Oyakata
	public virtual IEnumerator OyakataTalk () {
		// Same order and timing as HiyokoTalk, but the oyakata box is the one opened.
		if (sceneSubTemp != sceneSub) {
			sceneSubTemp = sceneSub;
			hiyokoTalkBox hiyokoTalkBox = (hiyokoTalkBox)GameObject.Find ("HiyokoTalkBox").GetComponent (typeof(hiyokoTalkBox));
			oyakataTalkBox oyakataTalkBox = (oyakataTalkBox)GameObject.Find ("OyakataTalkBox").GetComponent (typeof(oyakataTalkBox));
			twinTalkBox twinTalkBox = (twinTalkBox)GameObject.Find ("TwinTalkBox").GetComponent (typeof(twinTalkBox));
			grandmaTalkBox grandmaTalkBox = (grandmaTalkBox)GameObject.Find ("GrandmaTalkBox").GetComponent (typeof(grandmaTalkBox));
			StartCoroutine (hiyokoTalkBox.Close ());
			StartCoroutine (oyakataTalkBox.Close ());
			StartCoroutine (twinTalkBox.Close ());
			StartCoroutine (grandmaTalkBox.Close ());
			yield return new WaitForSeconds (0.1f);
			sceneSubTemp = sceneSub;
			StartCoroutine (oyakataTalkBox.Open ());
			yield return new WaitForSeconds (0.2f);
			StartCoroutine (Wait ());
		}
	}

	//Twin
	public virtual IEnumerator TwinTalk () {
		// Same order and timing as HiyokoTalk, but the twin box is the one opened.
		if (sceneSubTemp != sceneSub) {
			sceneSubTemp = sceneSub;
			hiyokoTalkBox hiyokoTalkBox = (hiyokoTalkBox)GameObject.Find ("HiyokoTalkBox").GetComponent (typeof(hiyokoTalkBox));
			oyakataTalkBox oyakataTalkBox = (oyakataTalkBox)GameObject.Find ("OyakataTalkBox").GetComponent (typeof(oyakataTalkBox));
			twinTalkBox twinTalkBox = (twinTalkBox)GameObject.Find ("TwinTalkBox").GetComponent (typeof(twinTalkBox));
			grandmaTalkBox grandmaTalkBox = (grandmaTalkBox)GameObject.Find ("GrandmaTalkBox").GetComponent (typeof(grandmaTalkBox));
			StartCoroutine (hiyokoTalkBox.Close ());
			StartCoroutine (oyakataTalkBox.Close ());
			StartCoroutine (twinTalkBox.Close ());
			StartCoroutine (grandmaTalkBox.Close ());
			yield return new WaitForSeconds (0.1f);
			sceneSubTemp = sceneSub;
			StartCoroutine (twinTalkBox.Open ());
			yield return new WaitForSeconds (0.2f);
			StartCoroutine (Wait ());
		}
	}

	//Grandma
	public virtual IEnumerator GrandmaTalk () {
		// Same order and timing as HiyokoTalk, but the grandma box is the one opened.
		if (sceneSubTemp != sceneSub) {
			sceneSubTemp = sceneSub;
			hiyokoTalkBox hiyokoTalkBox = (hiyokoTalkBox)GameObject.Find ("HiyokoTalkBox").GetComponent (typeof(hiyokoTalkBox));
			oyakataTalkBox oyakataTalkBox = (oyakataTalkBox)GameObject.Find ("OyakataTalkBox").GetComponent (typeof(oyakataTalkBox));
			twinTalkBox twinTalkBox = (twinTalkBox)GameObject.Find ("TwinTalkBox").GetComponent (typeof(twinTalkBox));
			grandmaTalkBox grandmaTalkBox = (grandmaTalkBox)GameObject.Find ("GrandmaTalkBox").GetComponent (typeof(grandmaTalkBox));
			StartCoroutine (hiyokoTalkBox.Close ());
			StartCoroutine (oyakataTalkBox.Close ());
			StartCoroutine (twinTalkBox.Close ());
			StartCoroutine (grandmaTalkBox.Close ());
			yield return new WaitForSeconds (0.1f);
			sceneSubTemp = sceneSub;
			StartCoroutine (grandmaTalkBox.Open ());
			yield return new WaitForSeconds (0.2f);
			StartCoroutine (Wait ());
		}
	}

	//Ready
	public virtual void SmallLetter () {
		// Each spawn helper instantiates one prefab at this object's position and rotation and
		// keeps no reference to it; Ready spawns the nokotta prefab.
		Instantiate (smallLetter, transform.position, transform.rotation);
	}
	public virtual void Letter () {
		Instantiate (letter, transform.position, transform.rotation);
	}
	public virtual void UnkleUp () {
		Instantiate (unkleUp, transform.position, transform.rotation);
	}
	public virtual void King () {
		Instantiate (king, transform.position, transform.rotation);
	}
	public virtual void Ready () {
		Instantiate (nokotta, transform.position, transform.rotation);
	}

	//After Match
	public virtual IEnumerator AfterMatch () {
		// modeSelect is tested before matchSelect, and only the first matching branch runs, so
		// modeSelect 1 takes precedence over any matchSelect. matchStatus 1 or 2 names the side
		// that won; any other value draws nothing, though the matchSelect 1 branch still plays its
		// sound.
		gameMain gameMain = (gameMain)GameObject.Find ("Main Camera").GetComponent (typeof(gameMain));

		if (gameMain.modeSelect == 1) {
			// A win shows the win label at position3 and sends 18 balloons across x from -7 to 7,
			// one every 0.1 s, about 1.8 s in all. A loss shows only the lose label, with no
			// sound.
			if (gameMain.matchStatus == 1) {
				Instantiate (win, position3, transform.rotation);
				positionRandom = new Vector3 (Random.Range (-7.0f, 7.0f), -10.0f, -1.0f);
				Instantiate (balloon, positionRandom, transform.rotation);
				yield return new WaitForSeconds (0.1f);
				positionRandom = new Vector3 (Random.Range (-7.0f, 7.0f), -10.0f, -1.0f);
				Instantiate (balloon, positionRandom, transform.rotation);
				yield return new WaitForSeconds (0.1f);
				positionRandom = new Vector3 (Random.Range (-7.0f, 7.0f), -10.0f, -1.0f);
				Instantiate (balloon, positionRandom, transform.rotation);
				yield return new WaitForSeconds (0.1f);
				positionRandom = new Vector3 (Random.Range (-7.0f, 7.0f), -10.0f, -1.0f);
				Instantiate (balloon, positionRandom, transform.rotation);
				yield return new WaitForSeconds (0.1f);
				positionRandom = new Vector3 (Random.Range (-7.0f, 7.0f), -10.0f, -1.0f);
				Instantiate (balloon, positionRandom, transform.rotation);
				yield return new WaitForSeconds (0.1f);
				positionRandom = new Vector3 (Random.Range (-7.0f, 7.0f), -10.0f, -1.0f);
				Instantiate (balloon, positionRandom, transform.rotation);
				yield return new WaitForSeconds (0.1f);
				positionRandom = new Vector3 (Random.Range (-7.0f, 7.0f), -10.0f, -1.0f);
				Instantiate (balloon, positionRandom, transform.rotation);
				yield return new WaitForSeconds (0.1f);
				positionRandom = new Vector3 (Random.Range (-7.0f, 7.0f), -10.0f, -1.0f);
				Instantiate (balloon, positionRandom, transform.rotation);
				yield return new WaitForSeconds (0.1f);
				positionRandom = new Vector3 (Random.Range (-7.0f, 7.0f), -10.0f, -1.0f);
				Instantiate (balloon, positionRandom, transform.rotation);
				yield return new WaitForSeconds (0.1f);
				positionRandom = new Vector3 (Random.Range (-7.0f, 7.0f), -10.0f, -1.0f);
				Instantiate (balloon, positionRandom, transform.rotation);
				yield return new WaitForSeconds (0.1f);
				positionRandom = new Vector3 (Random.Range (-7.0f, 7.0f), -10.0f, -1.0f);
				Instantiate (balloon, positionRandom, transform.rotation);
				yield return new WaitForSeconds (0.1f);
				positionRandom = new Vector3 (Random.Range (-7.0f, 7.0f), -10.0f, -1.0f);
				Instantiate (balloon, positionRandom, transform.rotation);
				yield return new WaitForSeconds (0.1f);
				positionRandom = new Vector3 (Random.Range (-7.0f, 7.0f), -10.0f, -1.0f);
				Instantiate (balloon, positionRandom, transform.rotation);
				yield return new WaitForSeconds (0.1f);
				positionRandom = new Vector3 (Random.Range (-7.0f, 7.0f), -10.0f, -1.0f);
				Instantiate (balloon, positionRandom, transform.rotation);
				yield return new WaitForSeconds (0.1f);
				positionRandom = new Vector3 (Random.Range (-7.0f, 7.0f), -10.0f, -1.0f);
				Instantiate (balloon, positionRandom, transform.rotation);
				yield return new WaitForSeconds (0.1f);
				positionRandom = new Vector3 (Random.Range (-7.0f, 7.0f), -10.0f, -1.0f);
				Instantiate (balloon, positionRandom, transform.rotation);
				yield return new WaitForSeconds (0.1f);
				positionRandom = new Vector3 (Random.Range (-7.0f, 7.0f), -10.0f, -1.0f);
				Instantiate (balloon, positionRandom, transform.rotation);
				yield return new WaitForSeconds (0.1f);
				positionRandom = new Vector3 (Random.Range (-7.0f, 7.0f), -10.0f, -1.0f);
				Instantiate (balloon, positionRandom, transform.rotation);
				yield return new WaitForSeconds (0.1f);
			}else if (gameMain.matchStatus == 2) {
				Instantiate (lose, position3, transform.rotation);
			}
		} else if (gameMain.matchSelect == 1) {
			// Single round: the sound plays before the result check. A player 1 win places the
			// current star at position1Star1of1, pauses 0.5 s, shows the labels, then sends 12
			// balloons at x from 1 to 7. A player 2 win mirrors this with the labels swapped and
			// the balloons at x from -7 to -1.
			PlaySE ();
			if (gameMain.matchStatus == 1) {
				Instantiate (winStarCurrent, position1Star1of1, transform.rotation);
				yield return new WaitForSeconds (0.5f);
				Instantiate (win, position1, transform.rotation);
				Instantiate (lose, position2, transform.rotation);
				positionRandom = new Vector3 (Random.Range (1.0f, 7.0f), -10.0f, -1.0f);
				Instantiate (balloon, positionRandom, transform.rotation);
				yield return new WaitForSeconds (0.1f);
				positionRandom = new Vector3 (Random.Range (1.0f, 7.0f), -10.0f, -1.0f);
				Instantiate (balloon, positionRandom, transform.rotation);
				yield return new WaitForSeconds (0.1f);
				positionRandom = new Vector3 (Random.Range (1.0f, 7.0f), -10.0f, -1.0f);
				Instantiate (balloon, positionRandom, transform.rotation);
				yield return new WaitForSeconds (0.1f);
				positionRandom = new Vector3 (Random.Range (1.0f, 7.0f), -10.0f, -1.0f);
				Instantiate (balloon, positionRandom, transform.rotation);
				yield return new WaitForSeconds (0.1f);
				positionRandom = new Vector3 (Random.Range (1.0f, 7.0f), -10.0f, -1.0f);
				Instantiate (balloon, positionRandom, transform.rotation);
				yield return new WaitForSeconds (0.1f);
				positionRandom = new Vector3 (Random.Range (1.0f, 7.0f), -10.0f, -1.0f);
				Instantiate (balloon, positionRandom, transform.rotation);
				yield return new WaitForSeconds (0.1f);
				positionRandom = new Vector3 (Random.Range (1.0f, 7.0f), -10.0f, -1.0f);
				Instantiate (balloon, positionRandom, transform.rotation);
				yield return new WaitForSeconds (0.1f);
				positionRandom = new Vector3 (Random.Range (1.0f, 7.0f), -10.0f, -1.0f);
				Instantiate (balloon, positionRandom, transform.rotation);
				yield return new WaitForSeconds (0.1f);
				positionRandom = new Vector3 (Random.Range (1.0f, 7.0f), -10.0f, -1.0f);
				Instantiate (balloon, positionRandom, transform.rotation);
				yield return new WaitForSeconds (0.1f);
				positionRandom = new Vector3 (Random.Range (1.0f, 7.0f), -10.0f, -1.0f);
				Instantiate (balloon, positionRandom, transform.rotation);
				yield return new WaitForSeconds (0.1f);
				positionRandom = new Vector3 (Random.Range (1.0f, 7.0f), -10.0f, -1.0f);
				Instantiate (balloon, positionRandom, transform.rotation);
				yield return new WaitForSeconds (0.1f);
				positionRandom = new Vector3 (Random.Range (1.0f, 7.0f), -10.0f, -1.0f);
				Instantiate (balloon, positionRandom, transform.rotation);
			}else if (gameMain.matchStatus == 2) {
				Instantiate (winStarCurrent, position2Star1of1, transform.rotation);
				yield return new WaitForSeconds (0.5f);
				Instantiate (lose, position1, transform.rotation);
				Instantiate (win, position2, transform.rotation);
				positionRandom = new Vector3 (Random.Range (-7.0f, -1.0f), -10.0f, -1.0f);
				Instantiate (balloon, positionRandom, transform.rotation);
				yield return new WaitForSeconds (0.1f);
				positionRandom = new Vector3 (Random.Range (-7.0f, -1.0f), -10.0f, -1.0f);
				Instantiate (balloon, positionRandom, transform.rotation);
				yield return new WaitForSeconds (0.1f);
				positionRandom = new Vector3 (Random.Range (-7.0f, -1.0f), -10.0f, -1.0f);
				Instantiate (balloon, positionRandom, transform.rotation);
				yield return new WaitForSeconds (0.1f);
				positionRandom = new Vector3 (Random.Range (-7.0f, -1.0f), -10.0f, -1.0f);
				Instantiate (balloon, positionRandom, transform.rotation);
				yield return new WaitForSeconds (0.1f);
				positionRandom = new Vector3 (Random.Range (-7.0f, -1.0f), -10.0f, -1.0f);
				Instantiate (balloon, positionRandom, transform.rotation);
				yield return new WaitForSeconds (0.1f);
				positionRandom = new Vector3 (Random.Range (-7.0f, -1.0f), -10.0f, -1.0f);
				Instantiate (balloon, positionRandom, transform.rotation);
				yield return new WaitForSeconds (0.1f);
				positionRandom = new Vector3 (Random.Range (-7.0f, -1.0f), -10.0f, -1.0f);
				Instantiate (balloon, positionRandom, transform.rotation);
				yield return new WaitForSeconds (0.1f);
				positionRandom = new Vector3 (Random.Range (-7.0f, -1.0f), -10.0f, -1.0f);
				Instantiate (balloon, positionRandom, transform.rotation);
				yield return new WaitForSeconds (0.1f);
				positionRandom = new Vector3 (Random.Range (-7.0f, -1.0f), -10.0f, -1.0f);
				Instantiate (balloon, positionRandom, transform.rotation);
				yield return new WaitForSeconds (0.1f);
				positionRandom = new Vector3 (Random.Range (-7.0f, -1.0f), -10.0f, -1.0f);
				Instantiate (balloon, positionRandom, transform.rotation);
				yield return new WaitForSeconds (0.1f);
				positionRandom = new Vector3 (Random.Range (-7.0f, -1.0f), -10.0f, -1.0f);
				Instantiate (balloon, positionRandom, transform.rotation);
				yield return new WaitForSeconds (0.1f);
				positionRandom = new Vector3 (Random.Range (-7.0f, -1.0f), -10.0f, -1.0f);
				Instantiate (balloon, positionRandom, transform.rotation);
			}
		} else if (gameMain.matchSelect == 3) {
			// Earlier stars are redrawn first. Example: mode2Win1P is 2 and matchStatus is 1, so
			// the earlier star goes to position1Star1of2 and the current star to
			// position1Star2of2, followed by sound, labels and balloons. With mode2Win1P at 1
			// while player 2 wins, player 1's earlier star is redrawn at position1Star1of1.
			if (gameMain.mode2Win1P == 1 && gameMain.matchStatus == 2) {
				Instantiate (winStarPresent, position1Star1of1, transform.rotation);
			} else if (gameMain.mode2Win1P == 2 && gameMain.matchStatus == 1) {
				Instantiate (winStarPresent, position1Star1of2, transform.rotation);
			}
			if (gameMain.mode2Win2P == 1 && gameMain.matchStatus == 1) {
				Instantiate (winStarPresent, position2Star1of1, transform.rotation);
			} else if (gameMain.mode2Win2P == 2 && gameMain.matchStatus == 2) {
				Instantiate (winStarPresent, position2Star1of2, transform.rotation);
			}
			// Only a count of 2 triggers the sound, labels and balloons; a count of 1 just places
			// the current star, with no pause.
			if (gameMain.matchStatus == 1) {
				if (gameMain.mode2Win1P == 1) {
					Instantiate (winStarCurrent, position1Star1of1, transform.rotation);
				}
				if (gameMain.mode2Win1P == 2) {
					PlaySE ();
					Instantiate (winStarCurrent, position1Star2of2, transform.rotation);
					yield return new WaitForSeconds (0.5f);
					Instantiate (win, position1, transform.rotation);
					Instantiate (lose, position2, transform.rotation);
					positionRandom = new Vector3 (Random.Range (1.0f, 7.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (1.0f, 7.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (1.0f, 7.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (1.0f, 7.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (1.0f, 7.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (1.0f, 7.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (1.0f, 7.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (1.0f, 7.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (1.0f, 7.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (1.0f, 7.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (1.0f, 7.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (1.0f, 7.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
				}
			} else if (gameMain.matchStatus == 2) {
				if (gameMain.mode2Win2P == 1) {
					Instantiate (winStarCurrent, position2Star1of1, transform.rotation);
				}
				if (gameMain.mode2Win2P == 2) {
					PlaySE ();
					Instantiate (winStarCurrent, position2Star2of2, transform.rotation);
					yield return new WaitForSeconds (0.5f);
					Instantiate (win, position2, transform.rotation);
					Instantiate (lose, position1, transform.rotation);
					positionRandom = new Vector3 (Random.Range (-7.0f, -1.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (-7.0f, -1.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (-7.0f, -1.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (-7.0f, -1.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (-7.0f, -1.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (-7.0f, -1.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (-7.0f, -1.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (-7.0f, -1.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (-7.0f, -1.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (-7.0f, -1.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (-7.0f, -1.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (-7.0f, -1.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
				}
			}
		} else if (gameMain.matchSelect == 5) {
			// Three stars per side. For the side that lost this round, a count of 2 redraws two
			// stars, at 1of2 and 2of2. For the winning side, a count of 2 redraws one star at
			// 1of2, and a count of 3 redraws two, at 1of3 and at the Star1of1 slot.
			if (gameMain.mode2Win1P == 1 && gameMain.matchStatus == 2) {
				Instantiate (winStarPresent, position1Star1of1, transform.rotation);
			} else if (gameMain.mode2Win1P == 2 && gameMain.matchStatus == 2) {
				Instantiate (winStarPresent, position1Star1of2, transform.rotation);
				Instantiate (winStarPresent, position1Star2of2, transform.rotation);
			} else if (gameMain.mode2Win1P == 2 && gameMain.matchStatus == 1) {
				Instantiate (winStarPresent, position1Star1of2, transform.rotation);
			} else if (gameMain.mode2Win1P == 3 && gameMain.matchStatus == 1) {
				Instantiate (winStarPresent, position1Star1of3, transform.rotation);
				Instantiate (winStarPresent, position1Star1of1, transform.rotation);
			}
			if (gameMain.mode2Win2P == 1 && gameMain.matchStatus == 1) {
				Instantiate (winStarPresent, position2Star1of1, transform.rotation);
			} else if (gameMain.mode2Win2P == 2 && gameMain.matchStatus == 1) {
				Instantiate (winStarPresent, position2Star1of2, transform.rotation);
				Instantiate (winStarPresent, position2Star2of2, transform.rotation);
			} else if (gameMain.mode2Win2P == 2 && gameMain.matchStatus == 2) {
				Instantiate (winStarPresent, position2Star1of2, transform.rotation);
			} else if (gameMain.mode2Win2P == 3 && gameMain.matchStatus == 2) {
				Instantiate (winStarPresent, position2Star1of3, transform.rotation);
				Instantiate (winStarPresent, position2Star1of1, transform.rotation);
			}
			// Counts 1 and 2 place only the current star. A count of 3 adds the sound, a 0.5 s
			// pause, the labels and 12 balloons on the winner's side.
			if (gameMain.matchStatus == 1) {
				if (gameMain.mode2Win1P == 1) {
					Instantiate (winStarCurrent, position1Star1of1, transform.rotation);
				}
				if (gameMain.mode2Win1P == 2) {
					Instantiate (winStarCurrent, position1Star2of2, transform.rotation);
				}
				if (gameMain.mode2Win1P == 3) {
					PlaySE ();
					Instantiate (winStarCurrent, position1Star3of3, transform.rotation);
					yield return new WaitForSeconds (0.5f);
					Instantiate (win, position1, transform.rotation);
					Instantiate (lose, position2, transform.rotation);
					positionRandom = new Vector3 (Random.Range (1.0f, 7.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (1.0f, 7.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (1.0f, 7.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (1.0f, 7.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (1.0f, 7.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (1.0f, 7.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (1.0f, 7.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (1.0f, 7.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (1.0f, 7.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (1.0f, 7.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (1.0f, 7.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (1.0f, 7.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
				}
			} else if (gameMain.matchStatus == 2) {
				// Mirror of the player 1 case, using the position2 star slots and sending the
				// balloons to negative x.
				if (gameMain.mode2Win2P == 1) {
					Instantiate (winStarCurrent, position2Star1of1, transform.rotation);
				}
				if (gameMain.mode2Win2P == 2) {
					Instantiate (winStarCurrent, position2Star2of2, transform.rotation);
				}
				if (gameMain.mode2Win2P == 3) {
					PlaySE ();
					Instantiate (winStarCurrent, position2Star3of3, transform.rotation);
					yield return new WaitForSeconds (0.5f);
					Instantiate (win, position2, transform.rotation);
					Instantiate (lose, position1, transform.rotation);
					positionRandom = new Vector3 (Random.Range (-7.0f, -1.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (-7.0f, -1.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (-7.0f, -1.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (-7.0f, -1.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (-7.0f, -1.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (-7.0f, -1.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (-7.0f, -1.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (-7.0f, -1.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (-7.0f, -1.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (-7.0f, -1.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (-7.0f, -1.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
					yield return new WaitForSeconds (0.1f);
					positionRandom = new Vector3 (Random.Range (-7.0f, -1.0f), -10.0f, -1.0f);
					Instantiate (balloon, positionRandom, transform.rotation);
				}
			}
		}
	}

	public virtual void PlaySE () {
		// Plays the AudioSource on this object. GetComponent returns null when none is attached,
		// and Play then throws.
		AudioSource audioSource = GetComponent<AudioSource> ();
		audioSource.Play ();
	}
}
