/*
 * Drives player one's character sprite. Each frame Update pins the sprite to the shadowP1 object's
 * x and y and, depending on gameMain.gameScene and matchStatus, turns it toward the arrowP1 input,
 * tilts it by the shadow's velocity, or starts one-shot win, lose or sweat coroutines. CharaUpdate
 * loads per-character scale and offset from charaData using gameMain.charaID1 and must run before
 * the frame logic, since every placement and flip multiplies by those two values. The remaining
 * public methods spawn effect prefabs at the sprite on request, or hide and show the head and body
 * objects.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class p1 : MonoBehaviour
{
	public int charaID;

	public float charaTotalScale;

	public float charaTotalOffset;

	public float moveDirection;

	public float movePower;

	public Vector2 moveVelocity;

	public GameObject sweat;

	public bool sweatOn;

	public GameObject loseSweatL;

	public GameObject loseSweatR;

	public bool loseSweatOn;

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

	public bool actionFlag;

	public GameObject mainCamera;

	public GameObject effManager;

	public GameObject shadowP1;

	public GameObject shadowP2;

	public GameObject arrowP1;

	public GameObject pi1;

	public p1()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		bool touch = true;
		// Components are fetched again every frame, so mainCamera, shadowP1 and effManager must be
		// assigned and carry these components at all times.
		gameMain gameMain = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		shadow1 shadow = (shadow1)shadowP1.GetComponent(typeof(shadow1));
		effectManager effectManager = (effectManager)effManager.GetComponent(typeof(effectManager));
		Vector3 position = transform.localPosition;
		position.x = shadow.transform.localPosition.x;
		// Depth follows the shadow's height: a shadow y of 5 gives z = 5 / 10 - 1 = -0.5.
		position.z = shadow.transform.localPosition.y / 10 - 1;
		// Status 0 stands the sprite at full offset and status 2 lowers it to 70%; any other
		// status, such as 1, leaves y untouched so WinAction can move it.
		if (gameMain.matchStatus == 0)
		{
			position.y = shadow.transform.localPosition.y + charaTotalOffset;
		}
		else if (gameMain.matchStatus == 2)
		{
			position.y = shadow.transform.localPosition.y + charaTotalOffset * 0.7f;
		}
		transform.localPosition = position;
		if (gameMain.gameScene == 1 || gameMain.gameScene == 4 || gameMain.gameScene == 5 || gameMain.gameScene == 12)
		{
			ChangeDirection();
		}
		else if (gameMain.gameScene == 2 || gameMain.gameScene == 7)
		{
			// Clearing the flag here lets a later scene 6 or 13 start its end-of-match coroutine
			// again.
			actionFlag = false;
			if (!shadow.touchStayOut && gameMain.matchStatus == 0)
			{
				ChangeDirection();
				ChangeNoun();
			}
			// The sweatOn guard keeps one Sweat coroutine at a time; it clears after 0.4 s, so
			// puffs repeat at most every 0.4 s while touchStayRope holds.
			if (shadow.touchStayRope == touch && gameMain.matchStatus == 0 && !sweatOn)
			{
				sweatOn = true;
				StartCoroutine_Auto(Sweat());
			}
		}
		else if (gameMain.gameScene == 6)
		{
			// actionFlag makes the win or lose coroutine start only once per entry into this
			// scene, not every frame.
			if (!actionFlag)
			{
				actionFlag = true;
				if (gameMain.matchStatus == 1)
				{
					StartCoroutine_Auto(WinAction());
				}
				else if (gameMain.matchStatus == 2)
				{
					StartCoroutine_Auto(LoseAction());
				}
			}
		}
		else if (gameMain.gameScene == 13)
		{
			if (!actionFlag)
			{
				actionFlag = true;
				if (gameMain.matchStatus == 1)
				{
					StartCoroutine_Auto(WinAction());
				}
				else if (gameMain.matchStatus == 2)
				{
					StartCoroutine_Auto(LoseAction());
				}
			}
		}
		else if (gameMain.gameScene == 18)
		{
			Vector3 scale = transform.localScale;
			// Sub-steps 17 through 29 inclusive face the sprite left; every other sub-step faces
			// it right.
			if (effectManager.sceneSub >= 17 && effectManager.sceneSub <= 29)
			{
				scale.x = -1f * charaTotalScale;
			}
			else
			{
				scale.x = 1f * charaTotalScale;
			}
			transform.localScale = scale;
		}
	}

	public virtual void CharaUpdate()
	{
		// Resets all motion and effect state, so a coroutine guard left set from a previous match
		// cannot block the next one.
		moveDirection = 0;
		movePower = 0;
		moveVelocity = new Vector2(0, 0);
		sweatOn = false;
		loseSweatOn = false;
		actionFlag = false;
		gameMain gameMain = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		charaID = gameMain.charaID1;
		charaData charaData = (charaData)mainCamera.GetComponent(typeof(charaData));
		charaTotalScale = charaData.charaTotalScale[charaID];
		charaTotalOffset = charaData.charaTotalOffset[charaID];
		if (gameMain.gameScene == 8)
		{
			// Scene 8 enlarges both values by 1.75, e.g. a base scale of 0.8 becomes 1.4.
			charaTotalScale *= 1.75f;
			charaTotalOffset *= 1.75f;
		}
		Vector3 scale = transform.localScale;
		scale.x = charaTotalScale;
		scale.y = charaTotalScale;
		transform.localScale = scale;
		Quaternion rotation = transform.localRotation;
		// Sets the quaternion's z component to 0, clearing any tilt left by ChangeNoun or
		// LoseAction.
		rotation.z = 0;
		transform.localRotation = rotation;
	}

	public virtual void ChangeDirection()
	{
		arrow1 arrow = (arrow1)arrowP1.GetComponent(typeof(arrow1));
		moveDirection = arrow.moveDirection.x;
		movePower = arrow.movePower;
		// Facing changes only when power exceeds 0.1, so weak or no input keeps the last facing;
		// the sign of scale.x encodes facing, which LoseAction later reads.
		if (!(movePower <= 0.1f))
		{
			Vector3 scale = transform.localScale;
			if (!(moveDirection < 0))
			{
				scale.x = 1f * charaTotalScale;
			}
			else
			{
				scale.x = -1f * charaTotalScale;
			}
			transform.localScale = scale;
		}
	}

	public virtual void ChangeNoun()
	{
		moveVelocity = shadowP1.GetComponent<Rigidbody2D>().velocity;
		if (!(moveVelocity.magnitude <= 0.1f))
		{
			Quaternion rotation = transform.localRotation;
			// Tilt grows with speed and leans against the x direction: a speed of 6 moving left
			// gives z = 0.2, moving right gives -0.2.
			if (!(moveVelocity.x >= 0))
			{
				rotation.z = moveVelocity.magnitude / 30;
			}
			else
			{
				rotation.z = -moveVelocity.magnitude / 30;
			}
			transform.localRotation = rotation;
		}
	}

	public virtual IEnumerator Sweat()
	{
		UnityEngine.Object.Instantiate(sweat, transform.position, transform.rotation);
		yield return new WaitForSeconds(0.4f);
		sweatOn = false;
	}

	public virtual IEnumerator LoseAction()
	{
		// Setting Euler angles of zero makes angle the identity rotation, so the sweat prefabs
		// spawn unrotated.
		angle.eulerAngles = new Vector3(0, 0, 0);
		// Four cases by facing (sign of scale.x) and side (sign of x): right-facing at x < 0 tilts
		// +0.7 and spawns loseSweatR; right-facing at x >= 0 tilts -0.7, loseSweatL; left-facing
		// at x < 0 tilts +0.7, loseSweatL; left-facing at x >= 0 tilts -0.7, loseSweatR. Each case
		// ends the coroutine, so only one applies.
		if (!(transform.localScale.x < 0))
		{
			if (!(transform.localPosition.x >= 0))
			{
				Quaternion localRotation = transform.localRotation;
				localRotation.z = 0.7f;
				transform.localRotation = localRotation;
				yield return new WaitForSeconds(0.5f);
				UnityEngine.Object.Instantiate(loseSweatR, transform.position, angle);
				yield break;
			}
		}
		if (!(transform.localScale.x < 0))
		{
			if (!(transform.localPosition.x < 0))
			{
				Quaternion localRotation2 = transform.localRotation;
				localRotation2.z = -0.7f;
				transform.localRotation = localRotation2;
				yield return new WaitForSeconds(0.5f);
				UnityEngine.Object.Instantiate(loseSweatL, transform.position, angle);
				yield break;
			}
		}
		if (!(transform.localScale.x >= 0))
		{
			if (!(transform.localPosition.x >= 0))
			{
				Quaternion localRotation3 = transform.localRotation;
				localRotation3.z = 0.7f;
				transform.localRotation = localRotation3;
				yield return new WaitForSeconds(0.5f);
				UnityEngine.Object.Instantiate(loseSweatL, transform.position, angle);
				yield break;
			}
		}
		if (!(transform.localScale.x >= 0))
		{
			if (!(transform.localPosition.x < 0))
			{
				Quaternion localRotation4 = transform.localRotation;
				localRotation4.z = -0.7f;
				transform.localRotation = localRotation4;
				yield return new WaitForSeconds(0.5f);
				UnityEngine.Object.Instantiate(loseSweatR, transform.position, angle);
			}
		}
	}

	public virtual IEnumerator WinAction()
	{
		shadow1 shadow = (shadow1)shadowP1.GetComponent(typeof(shadow1));
		yield return new WaitForSeconds(0.1f);
		// For one second the sprite is held at 70% offset, and its tilt is cleared on the fifth
		// step, about 0.5 s in.
		for (int i = 0; i < 10; i++)
		{
			Vector3 position = transform.localPosition;
			position.y = shadow.transform.localPosition.y + charaTotalOffset * 0.7f;
			transform.localPosition = position;
			if (i == 4)
			{
				Quaternion rotation = transform.localRotation;
				rotation.z = 0;
				transform.localRotation = rotation;
			}
			yield return new WaitForSeconds(0.1f);
		}
		// Three hops between 1.5 and 1.0 times the offset, each phase 0.3 s, with no wait after
		// the last landing; the whole routine takes about 2.6 s.
		for (int jump = 0; jump < 3; jump++)
		{
			Vector3 high = transform.localPosition;
			high.y = shadow.transform.localPosition.y + charaTotalOffset * 1.5f;
			transform.localPosition = high;
			yield return new WaitForSeconds(0.3f);
			Vector3 low = transform.localPosition;
			low.y = shadow.transform.localPosition.y + charaTotalOffset;
			transform.localPosition = low;
			if (jump < 2)
			{
				yield return new WaitForSeconds(0.3f);
			}
		}
	}

	/// <summary>
	/// The Crap methods spawn prefabs at the sprite's local position and rotation; CrapSuka spawns
	/// text only, while S, M and L each add the matching effect and shock.
	/// </summary>
	public virtual void CrapSuka()
	{
		Vector3 localPosition = transform.localPosition;
		Quaternion localRotation = transform.localRotation;
		UnityEngine.Object.Instantiate(crapTextSuka, localPosition, localRotation);
	}

	public virtual void CrapS()
	{
		Vector3 localPosition = transform.localPosition;
		Quaternion localRotation = transform.localRotation;
		UnityEngine.Object.Instantiate(crapTextS, localPosition, localRotation);
		UnityEngine.Object.Instantiate(crapS, localPosition, localRotation);
		UnityEngine.Object.Instantiate(shockS, localPosition, localRotation);
	}

	public virtual void CrapM()
	{
		Vector3 localPosition = transform.localPosition;
		Quaternion localRotation = transform.localRotation;
		UnityEngine.Object.Instantiate(crapTextM, localPosition, localRotation);
		UnityEngine.Object.Instantiate(crapM, localPosition, localRotation);
		UnityEngine.Object.Instantiate(shockM, localPosition, localRotation);
	}

	public virtual void CrapL()
	{
		Vector3 localPosition = transform.localPosition;
		Quaternion localRotation = transform.localRotation;
		UnityEngine.Object.Instantiate(crapTextL, localPosition, localRotation);
		UnityEngine.Object.Instantiate(crapL, localPosition, localRotation);
		UnityEngine.Object.Instantiate(shockL, localPosition, localRotation);
	}

	/// <summary>
	/// Pairs the text prefab with the large shock effect.
	/// </summary>
	public virtual void Shout()
	{
		Vector3 localPosition = transform.localPosition;
		Quaternion localRotation = transform.localRotation;
		UnityEngine.Object.Instantiate(this.catText, localPosition, localRotation);
		UnityEngine.Object.Instantiate(shockL, localPosition, localRotation);
	}

	public virtual void PiOn()
	{
		// Finds the head and body by object name each call, so objects named HeadP1 and BodyP1
		// must exist in the scene.
		head1 head = (head1)GameObject.Find("HeadP1").GetComponent(typeof(head1));
		body1 body = (body1)GameObject.Find("BodyP1").GetComponent(typeof(body1));
		head.Unvisible();
		body.Unvisible();
		// The pi1 prefab appears 0.2 units above the sprite, in place of the hidden head and body.
		Vector3 position = transform.localPosition + new Vector3(0, 0.2f, 0);
		Quaternion localRotation = transform.localRotation;
		UnityEngine.Object.Instantiate(pi1, position, localRotation);
	}

	public virtual void PiOff()
	{
		head1 head = (head1)GameObject.Find("HeadP1").GetComponent(typeof(head1));
		body1 body = (body1)GameObject.Find("BodyP1").GetComponent(typeof(body1));
		// Only restores visibility; it does not remove anything PiOn spawned.
		head.Visible();
		body.Visible();
	}

	public virtual void Main()
	{
	}
}
