/*
 * Drives player 2's piece the way shadow1 drives player 1's, with the sides swapped. It reads
 * touchBegan2/touchEnded2, strikes only a Shadow1-tagged piece, and on leaving through Out sets
 * matchStatus to 1 and counts mode2Win1P. CpuMove adds a computer move that charges straight at
 * ShadowP1 after a per-character delay. Its Effect4 and Effect5 walk out to the left.
 */
using System.Collections;
using UnityEngine;

//土俵の上のプレイヤー2 (左側、ストーリーではCPU)。はじき、張り手、土俵の外と俵
[System.Serializable]
public class shadow2 : MonoBehaviour {
	public bool touchEnterOut;
	public bool touchEnterRope;
	public bool touchStayOut;
	public bool touchStayRope;
	public float charaPower2;
	public float moveRate = 6;
	public Vector3 startPosition;
	public Vector2 moveVelocity;
	public bool cpuMoving;
	public GameObject mainCamera;
	public GameObject chopSuka;
	public GameObject chopS;
	public GameObject chopM;
	public GameObject chopL;

	public virtual void Awake () {
		startPosition = transform.localPosition;
	}

	public virtual void Update () {
		//ぶつかる前の速さ (張り手の強さ)
		moveVelocity = GetComponent<Rigidbody2D>().velocity;
	}

	//指をはなしたとき: 引いた方向と反対へ、矢印と同じ強さで
	public virtual void Move () {
		controlManager cm = mainCamera.GetComponent<controlManager>();
		Vector2 drag = cm.touchEnded2 - cm.touchBegan2;
		float movePower = drag.magnitude * 0.7f;
		// As for player 1, a drag below about 0.143 units does nothing and the piece keeps its
		// current velocity.
		if (movePower <= 0.1f) return;
		GetComponent<Rigidbody2D>().velocity = drag / drag.magnitude * -movePower * moveRate;
	}

	//ぶつかったとき、速いほうが張り手
	public virtual void OnCollisionEnter2D (Collision2D col) {
		if (col.gameObject.tag != "Shadow1") return;
		gameMain gm = mainCamera.GetComponent<gameMain>();
		if (gm.gameScene != 2 || gm.matchStatus != 0) return;
		shadow1 other = col.gameObject.GetComponent<shadow1>();
		Vector2 direction = (Vector2)(col.transform.localPosition - transform.localPosition);
		direction = direction / direction.magnitude;
		// The comparison is strict, so when two pieces meet at most one strikes, and on equal
		// speeds neither does.
		float hit = Vector2.Dot(moveVelocity, direction);
		if (hit <= Vector2.Dot(other.moveVelocity, -direction)) return;
		p2 p02 = GameObject.Find("P2").GetComponent<p2>();
		head2 he2 = GameObject.Find("HeadP2").GetComponent<head2>();
		body2 bo2 = GameObject.Find("BodyP2").GetComponent<body2>();
		GameObject chop = chopSuka;
		if (hit < 1.5f) {
			p02.CrapSuka();
		} else if (hit < 3) {
			chop = chopS;
			p02.CrapS();
			StartCoroutine(he2.HitS());
			StartCoroutine(bo2.HitS());
		} else if (hit < 4.5f) {
			chop = chopM;
			p02.CrapM();
			StartCoroutine(he2.HitM());
			StartCoroutine(bo2.HitM());
		} else {
			chop = chopL;
			p02.CrapL();
			StartCoroutine(he2.HitL());
			StartCoroutine(bo2.HitL());
		}
		//自分にかからない所から相手へ
		float reach = GetComponent<CircleCollider2D>().radius + chop.GetComponent<CircleCollider2D>().radius;
		Instantiate(chop, transform.localPosition + (Vector3)(direction * reach), transform.rotation);
	}

	public virtual void OnTriggerEnter2D (Collider2D col) {
		// Only scene 2 counts here, so in scene 7 leaving through Out raises touchEnterOut but
		// changes no result.
		if (col.tag == "Rope") touchEnterRope = true;
		if (col.tag != "Out") return;
		touchEnterOut = true;
		//先に出たほうの負け
		gameMain gm = mainCamera.GetComponent<gameMain>();
		if (gm.matchStatus == 0 && gm.gameScene == 2) {
			gm.matchStatus = 1;
			if (gm.modeSelect == 2) gm.mode2Win1P = gm.mode2Win1P + 1;
		}
	}

	public virtual void OnTriggerStay2D (Collider2D col) {
		if (col.tag == "Out") touchStayOut = true;
		if (col.tag == "Rope") touchStayRope = true;
	}

	public virtual void OnTriggerExit2D (Collider2D col) {
		if (col.tag == "Out") touchStayOut = false;
		if (col.tag == "Rope") touchStayRope = false;
	}

	//取組の前: 立ち位置にもどり、いまのキャラの力 (張り手) とねばり (重さ)
	public virtual IEnumerator CharaUpdate () {
		gameMain gm = mainCamera.GetComponent<gameMain>();
		charaData cd = mainCamera.GetComponent<charaData>();
		Rigidbody2D rb = GetComponent<Rigidbody2D>();
		// Ids 0 and 1 use the player-2 totals in gameMain; others use the charaData tables.
		if (gm.charaID2 == 0 || gm.charaID2 == 1) {
			charaPower2 = gm.p2HiyokoPowerTotal;
			rb.mass = gm.p2HiyokoPersisTotal;
		} else {
			charaPower2 = cd.charaPower[gm.charaID2];
			rb.mass = cd.charaPersis[gm.charaID2];
		}
		rb.velocity = Vector2.zero;
		moveVelocity = Vector2.zero;
		transform.localPosition = startPosition;
		touchEnterOut = false;
		touchStayOut = false;
		touchEnterRope = false;
		touchStayRope = false;
		yield break;
	}

	//CPU: ひとつずつ、相手ごとの間合いと強さでプレイヤー1へ
	public virtual IEnumerator CpuMove () {
		// cpuMoving lets only one CpuMove run at a time: a call made while another is waiting ends
		// at once.
		if (cpuMoving) yield break;
		cpuMoving = true;
		gameMain gm = mainCamera.GetComponent<gameMain>();
		controlManager cm = mainCamera.GetComponent<controlManager>();
		// The delay is looked up by player 2's id in controlManager.cpuMoveInterval. Scene and
		// match status are checked after it, because the bout can end during the wait.
		yield return new WaitForSeconds(cm.cpuMoveInterval[gm.charaID2]);
		if (gm.gameScene == 2 && gm.matchStatus == 0) {
			Vector2 direction = (Vector2)(GameObject.Find("ShadowP1").transform.localPosition - transform.localPosition);
			// Power grows by 0.5 per step of cpuMoveType: type 2 gives 1 + 1 = 2, so the speed is
			// 2 * 6 = 12 straight at ShadowP1.
			float movePower = 1 + cm.cpuMoveType[gm.charaID2] * 0.5f;
			GetComponent<Rigidbody2D>().velocity = direction / direction.magnitude * movePower * moveRate;
		}
		cpuMoving = false;
	}

	//オープニング: 土俵をはなれる (着がえ部屋へ)
	public virtual IEnumerator Effect4 () {
		// Player 2 stands on the left, so leaving is 3 units toward -x over 2 s.
		yield return StartCoroutine(Walk(startPosition + new Vector3(-3, 0, 0), 2));
	}

	//オープニング: 土俵へ上がる
	public virtual IEnumerator Effect5 () {
		transform.localPosition = startPosition + new Vector3(-3, 0, 0);
		yield return StartCoroutine(Walk(startPosition, 0.5f));
	}

	/// <summary>
	/// As in shadow1, velocity is cleared first and the position is interpolated each frame, then
	/// snapped exactly onto to.
	/// </summary>
	public virtual IEnumerator Walk (Vector3 to, float time) {
		GetComponent<Rigidbody2D>().velocity = Vector2.zero;
		Vector3 from = transform.localPosition;
		for (float t = 0; t < time; t += Time.deltaTime) {
			transform.localPosition = Vector3.Lerp(from, to, t / time);
			yield return null;
		}
		transform.localPosition = to;
	}
}
