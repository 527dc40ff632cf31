/*
 * Drives the game's scene flow and holds its shared state. Each scene method sets the gameScene
 * number, clears sceneChangeFlag, resets effectManager fields as needed and then tells the named
 * display objects to refresh for the current charaID1 and charaID2. In scenes 2 and 7, Update
 * watches matchStatus and a countdown and starts the end-of-match or end-of-gathering coroutine
 * once, using sceneChangeFlag as a latch that the next scene method releases. AfterMatch and
 * GatheringEnd pick the next scene, so scenes chain through StartCoroutine. Progress, stats and
 * flags are public fields loaded from and saved to PlayerPrefs, and charaData on the same object
 * supplies the character tables.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class gameMain : MonoBehaviour
{
	/// <summary>
	/// When true, Opening skips its first-run reset of coins and opponent order.
	/// </summary>
	public bool omakeFlag;
	public int firstStory;
	public int firstVS;
	/// <summary>
	/// Checked with firstEpilogue in GatheringEnd: KingAppear or Epilogue only starts while the
	/// matching flag is 0.
	/// </summary>
	public int firstKing;
	public int firstEpilogue;
	/// <summary>
	/// Only the values 1 and 2 have branches here: 1 picks the opponent from an order table and
	/// refreshes the partner, 2 uses the two mode2Win counters.
	/// </summary>
	public int modeSelect;
	/// <summary>
	/// Read only in mode 2 by AfterMatch: 1 returns to the menu after one match, 3 ends at 2 wins
	/// for either side, 5 ends at 3 wins.
	/// </summary>
	public int matchSelect;
	/// <summary>
	/// Scene number written by every scene method; Update acts only on 2 and 7, and CharaUpdate2
	/// checks for 4.
	/// </summary>
	public int gameScene;
	public int soundMute;
	public bool pause;
	public int resumeScene;
	public int charaID1;
	public int charaID2;
	/// <summary>
	/// Last valid index into charaName, set once in Awake.
	/// </summary>
	public int charaIDMax;
	public int charaOrderNum;
	/// <summary>
	/// Copied into charaID1 by BeforeMatch in mode 1.
	/// </summary>
	public int charaSwitch;
	public int coinTotal;
	/// <summary>
	/// Current win streak; BeforeMatch uses it to choose the next opponent and GatheringEnd uses it
	/// to choose the next scene.
	/// </summary>
	public int mode1WinCurrent;
	/// <summary>
	/// On a mode 1 loss, AfterMatch copies the streak here before zeroing it; no save method writes
	/// this field.
	/// </summary>
	public int mode1WinReserve;
	public int mode1WinRecord;
	public int mode2Win1P;
	public int mode2Win2P;
	public int charaPower1;
	public int charaPersis1;
	public int charaPower2;
	public int charaPersis2;
	/// <summary>
	/// U fields are used when a side's charaID is 0 and O fields when it is 1; LoadAllData sets
	/// power and persis to 100 when the stored value is 0.
	/// </summary>
	public int HiyokoTitleU;
	public int HiyokoPowerU;
	public int HiyokoPersisU;
	public int TitleBeforeU;
	public int TitleAfterU;
	public int HiyokoTitleO;
	public int HiyokoPowerO;
	public int HiyokoPersisO;
	public int TitleBeforeO;
	public int TitleAfterO;
	public int HiyokoFashionU;
	public int HiyokoFashionO;
	public int fashionBG;
	public int HiyokoFashionPowerU;
	public int HiyokoFashionPowerO;
	public int HiyokoFashionPersisU;
	public int HiyokoFashionPersisO;
	/// <summary>
	/// Base stat plus the fashion percentage, computed in CharaUpdate1 and CharaUpdate2 for the 0
	/// and 1 characters.
	/// </summary>
	public int p1HiyokoPowerTotal;
	public int p1HiyokoPersisTotal;
	public int p2HiyokoPowerTotal;
	public int p2HiyokoPersisTotal;
	/// <summary>
	/// 0 while a match runs; Update treats any other value as the end of the match, and AfterMatch
	/// handles 1 and 2.
	/// </summary>
	public int matchStatus;
	/// <summary>
	/// Set to 15 by Gathering; Update ends the gathering once it reaches 0 or below.
	/// </summary>
	public int gatheringTimeLeft;
	public int retryCost;
	public GameObject effManager;
	public GameObject uk;
	/// <summary>
	/// Latch that keeps Update from starting the same end coroutine on every frame; each scene
	/// method sets it back to false.
	/// </summary>
	public bool sceneChangeFlag;
	public float txFadeTime = 0.5f;
	public float flashAlpha;
	public bool super;

	public virtual void Awake()
	{
		// ReadCharaData must run before charaName is read, and LoadAllData must run before Title
		// so that the first refresh uses saved fashion and stat values.
		charaData ch01 = GetComponent<charaData>();
		ch01.ReadCharaData();
		charaIDMax = ch01.charaName.Length - 1;
		LoadAllData();
		StartCoroutine(Title());
	}

	/// <summary>
	/// Refreshes side 1. Character tables are reread on every call, and the shared HiyokoFashion*
	/// fields are overwritten, so CharaUpdate2 sees the same values for the same fashion index.
	/// </summary>
	public virtual void CharaUpdate1()
	{
		charaData ch01 = GetComponent<charaData>();
		ch01.ReadCharaData();
		if (charaID1 == 0) {
			ch01.ReadFashionData();
			HiyokoFashionPowerU = ch01.hiyokoFashionPowerU[HiyokoFashionU];
			HiyokoFashionPersisU = ch01.hiyokoFashionPersisU[HiyokoFashionU];
			// Integer percentage bonus, truncated: power 150 with fashion 5 gives 150 + 750 / 100
			// = 157.
			p1HiyokoPowerTotal = HiyokoPowerU + HiyokoPowerU * HiyokoFashionPowerU / 100;
			p1HiyokoPersisTotal = HiyokoPersisU + HiyokoPersisU * HiyokoFashionPersisU / 100;
		} else if (charaID1 == 1) {
			ch01.ReadFashionData();
			HiyokoFashionPowerO = ch01.hiyokoFashionPowerO[HiyokoFashionO];
			HiyokoFashionPersisO = ch01.hiyokoFashionPersisO[HiyokoFashionO];
			p1HiyokoPowerTotal = HiyokoPowerO + HiyokoPowerO * HiyokoFashionPowerO / 100;
			p1HiyokoPersisTotal = HiyokoPersisO + HiyokoPersisO * HiyokoFashionPersisO / 100;
		} else {
			// For any other id, stats come straight from the per-character tables, and the p1
			// totals keep their previous values.
			charaPower1 = ch01.charaPower[charaID1];
			charaPersis1 = ch01.charaPersis[charaID1];
		}
		// Shadow, head and body refresh as coroutines on this component, while the other displays
		// refresh at once; each GameObject.Find needs that name to exist in the scene.
		shadow1 sh1 = GameObject.Find("ShadowP1").GetComponent<shadow1>();
		StartCoroutine(sh1.CharaUpdate());
		p1 p01 = GameObject.Find("P1").GetComponent<p1>();
		p01.CharaUpdate();
		head1 he1 = GameObject.Find("HeadP1").GetComponent<head1>();
		StartCoroutine(he1.CharaUpdate());
		body1 bo1 = GameObject.Find("BodyP1").GetComponent<body1>();
		StartCoroutine(bo1.CharaUpdate());
		name1 na1 = GameObject.Find("Name1").GetComponent<name1>();
		na1.CharaUpdate();
		powerNum1 da1 = GameObject.Find("PowerNum1").GetComponent<powerNum1>();
		da1.CharaUpdate();
		persisNum1 di1 = GameObject.Find("PersisNum1").GetComponent<persisNum1>();
		di1.CharaUpdate();
		arrow1 ar1 = GameObject.Find("Arrow1").GetComponent<arrow1>();
		ar1.CharaUpdate();
		p1Unknown p1u = GameObject.Find("P1Unknown").GetComponent<p1Unknown>();
		p1u.CharaUpdate();
		// In mode 1 the partner's displays are refreshed with side 1.
		if (modeSelect == 1) {
			CharaUpdatePartner();
		}
	}

	/// <summary>
	/// Mirror of CharaUpdate1 for side 2. It also writes the shared HiyokoFashion* fields, so a
	/// call here after CharaUpdate1 leaves them set from side 2's branch.
	/// </summary>
	public virtual void CharaUpdate2()
	{
		charaData ch01 = GetComponent<charaData>();
		ch01.ReadCharaData();
		if (charaID2 == 0) {
			ch01.ReadFashionData();
			HiyokoFashionPowerU = ch01.hiyokoFashionPowerU[HiyokoFashionU];
			HiyokoFashionPersisU = ch01.hiyokoFashionPersisU[HiyokoFashionU];
			p2HiyokoPowerTotal = HiyokoPowerU + HiyokoPowerU * HiyokoFashionPowerU / 100;
			p2HiyokoPersisTotal = HiyokoPersisU + HiyokoPersisU * HiyokoFashionPersisU / 100;
		} else if (charaID2 == 1) {
			ch01.ReadFashionData();
			HiyokoFashionPowerO = ch01.hiyokoFashionPowerO[HiyokoFashionO];
			HiyokoFashionPersisO = ch01.hiyokoFashionPersisO[HiyokoFashionO];
			p2HiyokoPowerTotal = HiyokoPowerO + HiyokoPowerO * HiyokoFashionPowerO / 100;
			p2HiyokoPersisTotal = HiyokoPersisO + HiyokoPersisO * HiyokoFashionPersisO / 100;
		} else {
			charaPower2 = ch01.charaPower[charaID2];
			charaPersis2 = ch01.charaPersis[charaID2];
		}
		shadow2 sh2 = GameObject.Find("ShadowP2").GetComponent<shadow2>();
		StartCoroutine(sh2.CharaUpdate());
		p2 p02 = GameObject.Find("P2").GetComponent<p2>();
		p02.CharaUpdate();
		head2 he2 = GameObject.Find("HeadP2").GetComponent<head2>();
		StartCoroutine(he2.CharaUpdate());
		body2 bo2 = GameObject.Find("BodyP2").GetComponent<body2>();
		StartCoroutine(bo2.CharaUpdate());
		name2 na2 = GameObject.Find("Name2").GetComponent<name2>();
		na2.CharaUpdate();
		powerNum2 da2 = GameObject.Find("PowerNum2").GetComponent<powerNum2>();
		da2.CharaUpdate();
		persisNum2 di2 = GameObject.Find("PersisNum2").GetComponent<persisNum2>();
		di2.CharaUpdate();
		arrow2 ar2 = GameObject.Find("Arrow2").GetComponent<arrow2>();
		ar2.CharaUpdate();
		// The talk text only refreshes in mode 1 while gameScene is 4, which BeforeMatch sets
		// before it calls this method.
		if (modeSelect == 1 && gameScene == 4) {
			charaTalkText te2 = GameObject.Find("CharaTalkText").GetComponent<charaTalkText>();
			te2.CharaUpdate();
		}
		p2Unknown p2u = GameObject.Find("P2Unknown").GetComponent<p2Unknown>();
		p2u.CharaUpdate();
	}

	/// <summary>
	/// Refreshes the fixed Paku figure, which does not depend on charaID1 or charaID2; FashionShow
	/// uses it.
	/// </summary>
	public virtual void CharaUpdatePaku()
	{
		charaData ch01 = GetComponent<charaData>();
		ch01.ReadCharaData();
		shadowPaku shpa = GameObject.Find("ShadowPaku").GetComponent<shadowPaku>();
		shpa.CharaUpdate();
		paku pa1 = GameObject.Find("Paku").GetComponent<paku>();
		pa1.CharaUpdate();
		headPaku hepa = GameObject.Find("HeadPaku").GetComponent<headPaku>();
		StartCoroutine(hepa.CharaUpdate());
		bodyPaku bopa = GameObject.Find("BodyPaku").GetComponent<bodyPaku>();
		StartCoroutine(bopa.CharaUpdate());
	}

	public virtual void CharaUpdatePero()
	{
		charaData ch01 = GetComponent<charaData>();
		ch01.ReadCharaData();
		shadowPero shpe = GameObject.Find("ShadowPero").GetComponent<shadowPero>();
		shpe.CharaUpdate();
		pero pe1 = GameObject.Find("Pero").GetComponent<pero>();
		pe1.CharaUpdate();
		headPero hepe = GameObject.Find("HeadPero").GetComponent<headPero>();
		StartCoroutine(hepe.CharaUpdate());
		bodyPero bope = GameObject.Find("BodyPero").GetComponent<bodyPero>();
		StartCoroutine(bope.CharaUpdate());
	}

	/// <summary>
	/// Refreshes the partner figure and face name; CharaUpdate1 calls it in mode 1.
	/// </summary>
	public virtual void CharaUpdatePartner()
	{
		charaData ch01 = GetComponent<charaData>();
		ch01.ReadCharaData();
		shadowPartner shpa = GameObject.Find("ShadowPartner").GetComponent<shadowPartner>();
		shpa.CharaUpdate();
		partner pa1 = GameObject.Find("Partner").GetComponent<partner>();
		pa1.CharaUpdate();
		headPartner hepa = GameObject.Find("HeadPartner").GetComponent<headPartner>();
		StartCoroutine(hepa.CharaUpdate());
		bodyPartner bopa = GameObject.Find("BodyPartner").GetComponent<bodyPartner>();
		StartCoroutine(bopa.CharaUpdate());
		faceName faname = GameObject.Find("FaceName").GetComponent<faceName>();
		faname.CharaUpdate();
	}

	public virtual void Update()
	{
		// Setting the latch before starting the coroutine keeps later frames from starting a
		// second copy while matchStatus stays nonzero.
		if (gameScene == 2) {
			if (matchStatus != 0 && !sceneChangeFlag) {
				sceneChangeFlag = true;
				StartCoroutine(AfterMatch());
			}
		} else if (gameScene == 7) {
			if (matchStatus != 0 && !sceneChangeFlag) {
				sceneChangeFlag = true;
				StartCoroutine(GatheringEnd());
			}
			// Either a result or the countdown running out ends the gathering, and the latch makes
			// sure only the first one starts GatheringEnd.
			if (this.gatheringTimeLeft <= 0 && !sceneChangeFlag) {
				sceneChangeFlag = true;
				StartCoroutine(GatheringEnd());
			}
		}
	}

	public virtual void Opening()
	{
		// First-run setup: coins go to 0 and the opponent order is drawn from 1 to 5 (Range
		// excludes its int maximum), then both are saved; firstStory itself is not changed here.
		if (firstStory == 0 && !omakeFlag) {
			coinTotal = 0;
			var co_00 = GameObject.Find("CoinNumUnder").GetComponent<coinNumUnder>();
			StartCoroutine(co_00.CharaUpdate());
			SaveDataPlayer();
			charaOrderNum = UnityEngine.Random.Range(1, 6);
			SaveDataMatch();
		}
		effectManager ef = effManager.GetComponent<effectManager>();
		ef.effectFlag = false;
		ef.sceneSub = 0;
		ef.sceneSubTemp = 0;
		ef.talkID = 0;
		touchButton to = GameObject.Find("TouchButton").GetComponent<touchButton>();
		to.Initialize();
		hiyokoTalkBox hotabo = GameObject.Find("HiyokoTalkBox").GetComponent<hiyokoTalkBox>();
		hotabo.Initialize();
		// The scene number is set before the refresh so displays see scene 18, and both sides show
		// characters 0 and 1.
		gameScene = 18;
		sceneChangeFlag = false;
		charaID1 = 0;
		charaID2 = 1;
		CharaUpdate1();
		CharaUpdate2();
	}

	public virtual void Instruction1()
	{
		gameScene = 19;
		sceneChangeFlag = false;
	}

	public virtual void Instruction2()
	{
		gameScene = 20;
		sceneChangeFlag = false;
	}

	/// <summary>
	/// Unlike Opening, it keeps the current charaID1 and charaID2 and only refreshes them.
	/// </summary>
	public virtual void KingAppear()
	{
		effectManager ef = effManager.GetComponent<effectManager>();
		gameScene = 22;
		sceneChangeFlag = false;
		ef.effectFlag = false;
		ef.sceneSub = 0;
		ef.sceneSubTemp = 0;
		CharaUpdate1();
		CharaUpdate2();
	}

	public virtual IEnumerator Epilogue()
	{
		effectManager ef = effManager.GetComponent<effectManager>();
		ef.effectFlag = false;
		ef.sceneSub = 0;
		// Set to -1 here, where the other scene methods use 0.
		ef.sceneSubTemp = -1;
		touchButton to = GameObject.Find("TouchButton").GetComponent<touchButton>();
		to.Initialize();
		matchStatus = 0;
		gameScene = 23;
		// gameScene changes before the 0.2-second wait, but the latch is released and the
		// characters switch only after it.
		yield return new WaitForSeconds(0.2f);
		sceneChangeFlag = false;
		charaID1 = 0;
		charaID2 = 52;
		CharaUpdate1();
		CharaUpdate2();
	}

	public virtual IEnumerator Title()
	{
		gameScene = 1;
		effectManager ef = effManager.GetComponent<effectManager>();
		ef.effectFlag = false;
		sceneChangeFlag = false;
		charaID1 = 0;
		charaID2 = 1;
		// The refreshes run after one 0.1-second wait, not inside Awake where Title is started.
		yield return new WaitForSeconds(0.1f);
		CharaUpdate1();
		CharaUpdate2();
	}

	public virtual IEnumerator MainMenu()
	{
		gameScene = 12;
		effectManager ef = effManager.GetComponent<effectManager>();
		ef.effectFlag = false;
		sceneChangeFlag = false;
		matchStatus = 0;
		// Leftover objects tagged Nabe are destroyed before the menu shows; ChangeFashion does the
		// same after its refresh instead.
		foreach (GameObject d in GameObject.FindGameObjectsWithTag("Nabe")) {
			Destroy(d);
		}
		charaID1 = 0;
		charaID2 = 1;
		yield return new WaitForSeconds(0.1f);
		CharaUpdate1();
		CharaUpdate2();
	}

	public virtual IEnumerator ChangeFashion()
	{
		gameScene = 8;
		effectManager ef = effManager.GetComponent<effectManager>();
		ef.effectFlag = false;
		sceneChangeFlag = false;
		yield return new WaitForSeconds(0.1f);
		CharaUpdate1();
		CharaUpdate2();
		foreach (GameObject d in GameObject.FindGameObjectsWithTag("Nabe")) {
			Destroy(d);
		}
	}

	public virtual IEnumerator FashionShow()
	{
		gameScene = 9;
		effectManager ef = effManager.GetComponent<effectManager>();
		ef.effectFlag = false;
		sceneChangeFlag = false;
		yield return new WaitForSeconds(0.1f);
		CharaUpdate1();
		CharaUpdate2();
		CharaUpdatePaku();
		CharaUpdatePero();
		charaData ch01 = GetComponent<charaData>();
		// The extra object is spawned at this object's position only when charaData marks index 41
		// as available.
		var unkleAvailable = ch01.charaAvailable[41];
		if (unkleAvailable == 1) {
			Instantiate(uk, transform.position, transform.rotation);
		}
	}

	/// <summary>
	/// Clears the mode 2 score, so a new series starts from 0–0.
	/// </summary>
	public virtual void SelectMatch()
	{
		gameScene = 15;
		matchStatus = 0;
		mode2Win1P = 0;
		mode2Win2P = 0;
		sceneChangeFlag = false;
	}

	public virtual IEnumerator BeforeMatch()
	{
		gameScene = 4;
		matchStatus = 0;
		effectManager ef = effManager.GetComponent<effectManager>();
		ef.effectFlag = false;
		sceneChangeFlag = false;
		foreach (GameObject d in GameObject.FindGameObjectsWithTag("Nabe")) {
			Destroy(d);
		}
		yield return new WaitForSeconds(0.1f);
		// Mode 1: side 1 is the chosen charaSwitch and side 2 comes from the drawn order table at
		// the next streak position. For example, a streak of 0 with order 1 reads charaOrder1[1],
		// and a streak of 48 reads index 49.
		if (modeSelect == 1) {
			charaID1 = charaSwitch;
			CharaUpdate1();
			charaData ch01 = GetComponent<charaData>();
			ch01.ReadCharaOrder();
			if (mode1WinCurrent < 49) {
				// If charaOrderNum is none of 1 to 5, as when the key was never saved, no branch
				// matches and charaID2 keeps its previous value.
				if (charaOrderNum == 1) {
					charaID2 = ch01.charaOrder1[mode1WinCurrent + 1];
				} else if (charaOrderNum == 2) {
					charaID2 = ch01.charaOrder2[mode1WinCurrent + 1];
				} else if (charaOrderNum == 3) {
					charaID2 = ch01.charaOrder3[mode1WinCurrent + 1];
				} else if (charaOrderNum == 4) {
					charaID2 = ch01.charaOrder4[mode1WinCurrent + 1];
				} else if (charaOrderNum == 5) {
					charaID2 = ch01.charaOrder5[mode1WinCurrent + 1];
				}
			} else if (mode1WinCurrent == 49) {
				charaID2 = 51;
			} else if (mode1WinCurrent >= 50) {
				charaID2 = 52;
			}
			CharaUpdate2();
		} else if (modeSelect == 2) {
			// Both sides are reset to id 0 only at the start of a series; later rounds keep the
			// ids already chosen.
			if (mode2Win1P == 0 && mode2Win2P == 0) {
				charaID1 = 0;
				charaID2 = 0;
			}
			CharaUpdate1();
			CharaUpdate2();
		}
	}

	public virtual void InMatch()
	{
		gameScene = 2;
		sceneChangeFlag = false;
	}

	public virtual IEnumerator Ready()
	{
		gameScene = 5;
		sceneChangeFlag = false;
		matchStatus = 0;
		yield return new WaitForSeconds(0.1f);
		CharaUpdate1();
		CharaUpdate2();
		charaData ch01 = GetComponent<charaData>();
		// Marks the opponent as met and stores it under "cm" plus the id, so it persists before
		// the match begins.
		ch01.charaMeet[charaID2] = 1;
		PlayerPrefs.SetInt("cm" + charaID2, ch01.charaMeet[charaID2]);
		effectManager ef = effManager.GetComponent<effectManager>();
		ef.Ready();
	}

	public virtual IEnumerator AfterMatch()
	{
		// Moving to scene 6 first stops Update from reacting to matchStatus again, even though the
		// latch is cleared at once.
		gameScene = 6;
		sceneChangeFlag = false;
		yield return new WaitForSeconds(0.1f);
		effectManager ef = effManager.GetComponent<effectManager>();
		audience aud = GameObject.Find("Audience").GetComponent<audience>();
		StartCoroutine(ef.AfterMatch());
		// Mode 1 win: the streak grows, and the record is saved as soon as it is beaten. The
		// opponent is then marked available under "ca" plus the id.
		if (modeSelect == 1 && matchStatus == 1) {
			mode1WinCurrent = mode1WinCurrent + 1;
			if (mode1WinCurrent > mode1WinRecord) {
				mode1WinRecord = mode1WinCurrent;
				SaveDataMatch();
			}
			charaData ch01 = GetComponent<charaData>();
			ch01.charaAvailable[charaID2] = 1;
			PlayerPrefs.SetInt("ca" + charaID2, ch01.charaAvailable[charaID2]);
			title1 t01 = GameObject.Find("Title1").GetComponent<title1>();
			title2 t02 = GameObject.Find("Title2").GetComponent<title2>();
			titleAfter t_a = GameObject.Find("TitleAfter").GetComponent<titleAfter>();
			titleKanaAfter t_k = GameObject.Find("TitleKanaAfter").GetComponent<titleKanaAfter>();
			titleUpBox t_u = GameObject.Find("TitleUpBox").GetComponent<titleUpBox>();
			// Title2 at 12 promotes title1 to 11 unless it is already 11. For example, title1 4
			// and title2 12 record before 4 and after 11.
			if (t02.charaTitle == 12 && t01.charaTitle != 11) {
				if (charaID1 == 0) {
					TitleBeforeU = t01.charaTitle;
					TitleAfterU = 11;
					t_a.CharaUpdate();
					t_k.CharaUpdate();
					StartCoroutine(t_u.TitleUp());
					HiyokoTitleU = 11;
					SaveDataPlayer();
				} else if (charaID1 == 1) {
					TitleBeforeO = t01.charaTitle;
					TitleAfterO = 11;
					t_a.CharaUpdate();
					t_k.CharaUpdate();
					StartCoroutine(t_u.TitleUp());
					HiyokoTitleO = 11;
					SaveDataPlayer();
				}
			} else if (t02.charaTitle <= 10 && t01.charaTitle < t02.charaTitle) {
				if (charaID1 == 0) {
					TitleBeforeU = t01.charaTitle;
					TitleAfterU = t02.charaTitle;
					t_a.CharaUpdate();
					t_k.CharaUpdate();
					StartCoroutine(t_u.TitleUp());
					HiyokoTitleU = TitleAfterU;
					SaveDataPlayer();
				} else if (charaID1 == 1) {
					TitleBeforeO = t01.charaTitle;
					TitleAfterO = t02.charaTitle;
					t_a.CharaUpdate();
					t_k.CharaUpdate();
					StartCoroutine(t_u.TitleUp());
					HiyokoTitleO = TitleAfterO;
					SaveDataPlayer();
				}
			}
			yield return new WaitForSeconds(0.1f);
			SaveDataMatch();
		} else if (modeSelect == 1 && matchStatus == 2) {
			mode1WinReserve = mode1WinCurrent;
			mode1WinCurrent = 0;
			SaveDataMatch();
			yield return new WaitForSeconds(2.5f);
			Continue();
		}
		// The mode2Win counters are only read and reset in this class. With matchSelect 3, a 2–1
		// score returns to the menu and a 1–1 score starts another round.
		if (modeSelect == 2) {
			if (matchSelect == 1) {
				yield return new WaitForSeconds(3);
				StartCoroutine(MainMenu());
			} else if (matchSelect == 3) {
				if (mode2Win1P >= 2 || mode2Win2P >= 2) {
					yield return new WaitForSeconds(3);
					StartCoroutine(MainMenu());
				} else {
					yield return new WaitForSeconds(3);
					StartCoroutine(BeforeMatch());
				}
			} else if (matchSelect == 5) {
				if (mode2Win1P >= 3 || mode2Win2P >= 3) {
					yield return new WaitForSeconds(3);
					StartCoroutine(MainMenu());
				} else {
					yield return new WaitForSeconds(3);
					StartCoroutine(BeforeMatch());
				}
			}
		}
	}

	public virtual void Gathering()
	{
		// Restarts the countdown that Update checks, and clears side 1's rope and out touch flags
		// so that leftovers from the match do not carry over.
		this.gatheringTimeLeft = 15;
		shadow1 sh1 = GameObject.Find("ShadowP1").GetComponent<shadow1>();
		sh1.touchEnterOut = false;
		sh1.touchStayOut = false;
		sh1.touchEnterRope = false;
		sh1.touchStayRope = false;
		matchStatus = 0;
		gameScene = 7;
		CharaUpdate2();
		sceneChangeFlag = false;
	}

	public virtual IEnumerator GatheringEnd()
	{
		yield return new WaitForSeconds(0.1f);
		gameScene = 13;
		sceneChangeFlag = false;
		// Tagged objects are cleared both before and after the 3.5-second pause, so any created
		// during the pause are removed as well.
		foreach (GameObject d in GameObject.FindGameObjectsWithTag("Nabe")) {
			Destroy(d);
		}
		foreach (GameObject d in GameObject.FindGameObjectsWithTag("NabeCat")) {
			Destroy(d);
		}
		yield return new WaitForSeconds(3.5f);
		foreach (GameObject d in GameObject.FindGameObjectsWithTag("Nabe")) {
			Destroy(d);
		}
		foreach (GameObject d in GameObject.FindGameObjectsWithTag("NabeCat")) {
			Destroy(d);
		}
		// A streak of exactly 49 leads to KingAppear once, 51 or more leads to Epilogue once, and
		// everything else, including 50, goes to BeforeMatch.
		if (mode1WinCurrent == 49 && firstKing == 0) {
			KingAppear();
		} else if (mode1WinCurrent >= 51 && firstEpilogue == 0) {
			StartCoroutine(Epilogue());
		} else {
			StartCoroutine(BeforeMatch());
		}
	}

	public virtual void Help()
	{
		gameScene = 10;
		sceneChangeFlag = false;
		CharaUpdate1();
		CharaUpdate2();
	}

	public virtual void Continue()
	{
		gameScene = 14;
		sceneChangeFlag = false;
	}

	public virtual void SelectContinue()
	{
		gameScene = 16;
		sceneChangeFlag = false;
	}

	public virtual void BuyConfirmation()
	{
		gameScene = 17;
		sceneChangeFlag = false;
	}

	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for keys that were never saved, so a first run gets 0 coins and
	/// 100 for each base power and persis stat.
	/// </summary>
	public virtual void LoadAllData()
	{
		firstStory = PlayerPrefs.GetInt("firstStory");
		firstVS = PlayerPrefs.GetInt("firstVS");
		firstKing = PlayerPrefs.GetInt("firstKing");
		firstEpilogue = PlayerPrefs.GetInt("firstEpilogue");
		soundMute = PlayerPrefs.GetInt("soundMute");
		charaOrderNum = PlayerPrefs.GetInt("charaOrderNum");
		coinTotal = PlayerPrefs.GetInt("coinTotal");
		mode1WinCurrent = PlayerPrefs.GetInt("mode1WinCurrent");
		mode1WinRecord = PlayerPrefs.GetInt("mode1WinRecord");
		charaSwitch = PlayerPrefs.GetInt("charaSwitch");
		HiyokoTitleU = PlayerPrefs.GetInt("HiyokoTitleU");
		HiyokoPowerU = PlayerPrefs.GetInt("HiyokoPowerU");
		HiyokoPersisU = PlayerPrefs.GetInt("HiyokoPersisU");
		HiyokoTitleO = PlayerPrefs.GetInt("HiyokoTitleO");
		HiyokoPowerO = PlayerPrefs.GetInt("HiyokoPowerO");
		HiyokoPersisO = PlayerPrefs.GetInt("HiyokoPersisO");
		HiyokoFashionO = PlayerPrefs.GetInt("HiyokoFashionO");
		HiyokoFashionU = PlayerPrefs.GetInt("HiyokoFashionU");
		this.fashionBG = PlayerPrefs.GetInt("fashionBG");
		if (firstStory == 0) {
			coinTotal = 0;
		}
		if (HiyokoPowerO == 0) {
			HiyokoPowerO = 100;
		}
		if (HiyokoPersisO == 0) {
			HiyokoPersisO = 100;
		}
		if (HiyokoPowerU == 0) {
			HiyokoPowerU = 100;
		}
		if (HiyokoPersisU == 0) {
			HiyokoPersisU = 100;
		}
		soundButton so = GameObject.Find("SoundButton").GetComponent<soundButton>();
		so.Initialize();
		charaData ch01 = GetComponent<charaData>();
		ch01.LoadCharaData();
	}

	/// <summary>
	/// Each save method writes its own group of the keys that LoadAllData reads back, so a change
	/// to a field only persists through the method that covers it.
	/// </summary>
	public virtual void SaveDataSetting()
	{
		PlayerPrefs.SetInt("firstStory", firstStory);
		PlayerPrefs.SetInt("firstVS", firstVS);
		PlayerPrefs.SetInt("firstKing", firstKing);
		PlayerPrefs.SetInt("firstEpilogue", firstEpilogue);
		PlayerPrefs.SetInt("soundMute", soundMute);
	}

	public virtual void SaveDataMatch()
	{
		PlayerPrefs.SetInt("charaOrderNum", charaOrderNum);
		PlayerPrefs.SetInt("mode1WinCurrent", mode1WinCurrent);
		PlayerPrefs.SetInt("mode1WinRecord", mode1WinRecord);
		PlayerPrefs.SetInt("charaSwitch", charaSwitch);
	}

	public virtual void SaveDataPlayer()
	{
		PlayerPrefs.SetInt("coinTotal", coinTotal);
		PlayerPrefs.SetInt("HiyokoTitleO", HiyokoTitleO);
		PlayerPrefs.SetInt("HiyokoPowerO", HiyokoPowerO);
		PlayerPrefs.SetInt("HiyokoPersisO", HiyokoPersisO);
		PlayerPrefs.SetInt("HiyokoTitleU", HiyokoTitleU);
		PlayerPrefs.SetInt("HiyokoPowerU", HiyokoPowerU);
		PlayerPrefs.SetInt("HiyokoPersisU", HiyokoPersisU);
	}

	public virtual void SaveDataFashion()
	{
		PlayerPrefs.SetInt("HiyokoFashionO", HiyokoFashionO);
		PlayerPrefs.SetInt("HiyokoFashionU", HiyokoFashionU);
		PlayerPrefs.SetInt("fashionBG", this.fashionBG);
	}

	/// <summary>
	/// Each fade looks up its object by name and runs the coroutine on this component, so disabling
	/// this object stops the fade.
	/// </summary>
	public virtual void FadeBlack()
	{
		fade fa_b = GameObject.Find("FadeBlack").GetComponent<fade>();
		StartCoroutine(fa_b.Fade());
	}

	public virtual void FadeBlackShort()
	{
		fade fa_b = GameObject.Find("FadeBlack").GetComponent<fade>();
		StartCoroutine(fa_b.FadeShort());
	}

	public virtual void FadeWhite()
	{
		fade fa_w = GameObject.Find("FadeWhite").GetComponent<fade>();
		StartCoroutine(fa_w.Fade());
	}

	public virtual void Main()
	{
	}
}
