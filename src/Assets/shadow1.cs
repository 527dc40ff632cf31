/*
 * Drives player 1's piece on the ring through its Rigidbody2D. Move flings it against the drag
 * stored in controlManager, and Update keeps the last frame's velocity. OnCollisionEnter2D
 * compares both pieces' closing speeds, lets only the faster one strike with a strength band
 * chosen by speed, and spawns a chop prefab toward the other piece. Touching an "Out" trigger sets
 * matchStatus to 2. CharaUpdate resets the piece before a bout, and Effect1 to Effect5 script the
 * opening walks through Walk.
 */
using System.Collections;
using UnityEngine;

//土俵の上のプレイヤー1 (右側)。はじき、張り手、土俵の外と俵
[System.Serializable]
public class shadow1 : MonoBehaviour {
	/// <summary>
	/// The Enter flags stay set until CharaUpdate clears them; the Stay flags follow
	/// OnTriggerStay2D and OnTriggerExit2D.
	/// </summary>
	public bool touchEnterOut;
	public bool touchEnterRope;
	public bool touchStayOut;
	public bool touchStayRope;
	public float charaPower1;
	public float moveRate = 6;
	public Vector3 startPosition;
	public Vector2 moveVelocity;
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
		Vector2 drag = cm.touchEnded1 - cm.touchBegan1;
		// Example: a drag of (0, -2) gives power 1.4 and velocity (0, 1) * 1.4 * 6 = (0, 8.4). A
		// drag shorter than about 0.143 is ignored, which also keeps the division by its length
		// away from zero.
		float movePower = drag.magnitude * 0.7f;
		if (movePower <= 0.1f) return;
		GetComponent<Rigidbody2D>().velocity = drag / drag.magnitude * -movePower * moveRate;
	}

	//ぶつかったとき、速いほうが張り手
	public virtual void OnCollisionEnter2D (Collision2D col) {
		if (col.gameObject.tag != "Shadow2") return;
		gameMain gm = mainCamera.GetComponent<gameMain>();
		if (gm.gameScene != 2 || gm.matchStatus != 0) return;
		shadow2 other = col.gameObject.GetComponent<shadow2>();
		Vector2 direction = (Vector2)(col.transform.localPosition - transform.localPosition);
		direction = direction / direction.magnitude;
		// hit is this piece's speed toward the other, and the comparison is the other's speed
		// toward this one; only a strictly larger hit goes on, so at most one of the two pieces
		// strikes and on a tie neither does.
		float hit = Vector2.Dot(moveVelocity, direction);
		if (hit <= Vector2.Dot(other.moveVelocity, -direction)) return;
		p1 p01 = GameObject.Find("P1").GetComponent<p1>();
		head1 he1 = GameObject.Find("HeadP1").GetComponent<head1>();
		body1 bo1 = GameObject.Find("BodyP1").GetComponent<body1>();
		GameObject chop = chopSuka;
		// Bands by hit: below 1.5 gives CrapSuka with chopSuka, below 3 gives S, below 4.5 gives
		// M, and anything above gives L. Example: 3.2 picks chopM and the HitM coroutines.
		if (hit < 1.5f) {
			p01.CrapSuka();
		} else if (hit < 3) {
			chop = chopS;
			p01.CrapS();
			StartCoroutine(he1.HitS());
			StartCoroutine(bo1.HitS());
		} else if (hit < 4.5f) {
			chop = chopM;
			p01.CrapM();
			StartCoroutine(he1.HitM());
			StartCoroutine(bo1.HitM());
		} else {
			chop = chopL;
			p01.CrapL();
			StartCoroutine(he1.HitL());
			StartCoroutine(bo1.HitL());
		}
		//自分にかからない所から相手へ
		float reach = GetComponent<CircleCollider2D>().radius + chop.GetComponent<CircleCollider2D>().radius;
		// The spawn distance is the sum of both collider radii along the line to the other piece;
		// radii of 0.5 and 0.3 put the chop 0.8 units out.
		Instantiate(chop, transform.localPosition + (Vector3)(direction * reach), transform.rotation);
	}

	public virtual void OnTriggerEnter2D (Collider2D col) {
		// Rope only raises its flag. An Out contact always raises touchEnterOut, but it changes
		// the result only while matchStatus is 0 in scene 2 or 7, and it counts mode2Win2P only in
		// mode 2 and scene 2.
		if (col.tag == "Rope") touchEnterRope = true;
		if (col.tag != "Out") return;
		touchEnterOut = true;
		//先に出たほうの負け
		gameMain gm = mainCamera.GetComponent<gameMain>();
		if (gm.matchStatus == 0 && (gm.gameScene == 2 || gm.gameScene == 7)) {
			gm.matchStatus = 2;
			if (gm.modeSelect == 2 && gm.gameScene == 2) gm.mode2Win2P = gm.mode2Win2P + 1;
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
		// Ids 0 and 1 take power and mass from the player-1 totals in gameMain; other ids read the
		// charaData tables.
		if (gm.charaID1 == 0 || gm.charaID1 == 1) {
			charaPower1 = gm.p1HiyokoPowerTotal;
			rb.mass = gm.p1HiyokoPersisTotal;
		} else {
			charaPower1 = cd.charaPower[gm.charaID1];
			rb.mass = cd.charaPersis[gm.charaID1];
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

	//ひよこU と O の交代 (頭と体が消えている 0.1 秒のあいだに)
	public virtual IEnumerator CharaChange () {
		gameMain gm = mainCamera.GetComponent<gameMain>();
		yield return new WaitForSeconds(0.1f);
		gm.charaSwitch = 1 - gm.charaSwitch;
		gm.charaID1 = gm.charaSwitch;
		gm.CharaUpdate1();
		gm.SaveDataMatch();
	}

	//オープニング: 前へ出る
	public virtual IEnumerator Effect1 () {
		yield return StartCoroutine(Walk(startPosition + new Vector3(-0.6f, 0, 0), 0.5f));
	}

	//オープニング: 相手へ押しにいく
	public virtual IEnumerator Effect2 () {
		GameObject shadowP2 = GameObject.Find("ShadowP2");
		yield return StartCoroutine(Walk(shadowP2.transform.localPosition + new Vector3(0.9f, 0, 0), 0.25f));
	}

	//オープニング: 立ち位置へもどる
	public virtual IEnumerator Effect3 () {
		yield return StartCoroutine(Walk(startPosition, 0.5f));
	}

	//オープニング: 土俵をはなれる (着がえ部屋へ)
	public virtual IEnumerator Effect4 () {
		yield return StartCoroutine(Walk(startPosition + new Vector3(3, 0, 0), 2));
	}

	//オープニング: 土俵へ上がる
	public virtual IEnumerator Effect5 () {
		transform.localPosition = startPosition + new Vector3(3, 0, 0);
		yield return StartCoroutine(Walk(startPosition, 0.5f));
	}

	/// <summary>
	/// Walk moves the piece by position, not by physics. It zeroes the velocity, interpolates by
	/// elapsed time each frame, and snaps onto to at the end; with a time of 0 or less the piece
	/// jumps there at once.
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
