/*
 * Each frame it reads the mode, scene and match status from gameMain. Only in scenes 2 and 7 with
 * matchStatus 0 does it turn touch or mouse input into press state and world positions for one or
 * two players. A press is tracked from start to release, and the release calls Move on shadow1 or
 * shadow2. The cursor scripts read the fields it fills. In one-player mode during scene 2, it also
 * starts shadow2's CPU coroutine on every such frame.
 */
using UnityEngine;

	[System.Serializable]
	public class controlManager : MonoBehaviour
	{
		/// <summary>
		/// Copied from gameMain.modeSelect each frame: 1 reads single-player input and runs the
		/// CPU, 2 reads two-player input, and any other value reads no input.
		/// </summary>
		public int playerTotalNum;
		/// <summary>
		/// Set true in Start, which selects touch input; when false, mouse input is read instead.
		/// </summary>
		public bool touchAvailable;

		public int touchCount;

		//タッチプレイヤー1
		public int touchP1;
		/// <summary>
		/// touchP1 is 0 when idle, 1 when held by the first touch or the mouse, and 2 when held by
		/// the second touch. position1 follows that press, while touchBegan1 and touchEnded1 record
		/// its two ends.
		/// </summary>
		public Vector2 positionTouch1;
		public Vector2 positionTemp1;
		public Vector2 position1;
		public Vector2 touchBegan1;
		public Vector2 touchEnded1;

		//タッチプレイヤー2
		public int touchP2;
		public Vector2 positionTouch2;
		public Vector2 positionTemp2;
		public Vector2 position2;
		public Vector2 touchBegan2;
		public Vector2 touchEnded2;

		//対戦結果0=普通の試合、1=勝ち、2=引き分け、3=負け
		public int matchStatus;

		//CPUのデフォルトの動き
		public int[] cpuMoveType;
		public float[] cpuMoveInterval;

		public virtual void Start()
		{
			touchAvailable = true;
		}

		public virtual void Update()
		{
			gameMain scriptGame = ((gameMain) GetComponent(typeof(gameMain)));
			shadow1 scriptShadow1 = ((shadow1) shadowP1.GetComponent(typeof(shadow1)));
			shadow2 scriptShadow2 = ((shadow2) shadowP2.GetComponent(typeof(shadow2)));
			playerTotalNum = scriptGame.modeSelect;
			matchStatus = scriptGame.matchStatus;

			// Outside scenes 2 and 7 all press state is cleared, so no press carries over into
			// play.
			if (scriptGame.gameScene == 2 || scriptGame.gameScene == 7)
			{
				touchCount = Input.touchCount;//全部でtapしている数を返す
				if (matchStatus == 0)
				{
					if (playerTotalNum == 1)
					{
						if (touchAvailable == true)
						{
							Input1pTouch();
						} else
						{
							Input1pMouse();
						}
						if (scriptGame.gameScene == 2)
						{
							// Started anew on each qualifying frame, not once per match.
							StartCoroutine_Auto(scriptShadow2.CpuMove());
						}
					} else if (playerTotalNum == 2)
					{
						if (touchAvailable == true)
						{
							Input2pTouch();
						} else
						{
							Input2pMouse();
						}
					}
				}
			} else
			{
				touchCount = 0;
				touchP1 = 0;
				touchP2 = 0;
			}
		}

		public virtual void Input1pTouch()
		{

			// Only the first touch counts. Began starts a press; Ended records the release point
			// and calls Move1P. Other phases only update position1.
			if (touchCount > 0)//1以上=touchが入っていれば即反応
			{
				positionTouch1 = Input.GetTouch(0).position;
				position1 = Camera.main.ScreenToWorldPoint(positionTouch1);
				if (Input.GetTouch(0).phase == TouchPhase.Began)
				{
					touchP1 = 1;
					touchBegan1 = position1;
				} else if (Input.GetTouch(0).phase == TouchPhase.Ended)
				{
					touchP1 = 0;
					touchEnded1 = position1;
					Move1P();
				}
			}

		}

		public virtual void Input1pMouse()
		{
			// Mirrors the touch path, with mouse button 0 down and up standing in for Began and
			// Ended.
			positionTouch1 = Input.mousePosition;
			position1 = Camera.main.ScreenToWorldPoint(positionTouch1);
			if (Input.GetMouseButtonDown(0))
			{
				touchP1 = 1;
				touchBegan1 = position1;
			}
			if (Input.GetMouseButtonUp(0))
			{
				touchP1 = 0;
				touchEnded1 = position1;
				Move1P();
			}
		}

		/// <summary>
		/// The screen is split at world x = 0. A press that starts at x &gt;= 0 belongs to player
		/// 1, otherwise player 2; for example, a touch at world x -1.5 sets touchP2. The finger
		/// index (1 or 2) is stored so that its release goes to the player it began with.
		/// </summary>
		public virtual void Input2pTouch()
		{
			if (touchCount > 0)//1以上=touchが入っていれば即反応
			{
				//1つめの指
				positionTouch1 = Input.GetTouch(0).position;
				positionTemp1 = Camera.main.ScreenToWorldPoint(positionTouch1);
				if (Input.GetTouch(0).phase == TouchPhase.Began)
				{
					if (positionTemp1.x >= 0)
					{
						touchP1 = 1;
						touchBegan1 = positionTemp1;
					} else
					{
						touchP2 = 1;
						touchBegan2 = positionTemp1;
					}
				}
				if (Input.GetTouch(0).phase == TouchPhase.Ended)
				{
					if (touchP1 == 1)
					{
						touchP1 = 0;
						// The release point is the last position tracked for this player on
						// earlier frames, not this frame's point.
						touchEnded1 = position1;
						Move1P();
					} else if (touchP2 == 1)
					{
						touchP2 = 0;
						touchEnded2 = position2;
						Move2P();
					}
				}
				// Only the player who owns this finger has its position followed; if both hold
				// index 1, player 1 wins.
				if (touchP1 == 1)
				{
					position1 = positionTemp1;
				} else if (touchP2 == 1)
				{
					position2 = positionTemp1;
				}
			}
			if (touchCount > 1)//2以上ならだいじょうぶ一応
			{
				//2つめの指
				positionTouch2 = Input.GetTouch(1).position;
				positionTemp2 = Camera.main.ScreenToWorldPoint(positionTouch2);
				if (Input.GetTouch(1).phase == TouchPhase.Began)
				{
					if (positionTemp2.x >= 0)
					{
						touchP1 = 2;
						touchBegan1 = positionTemp2;
					} else
					{
						touchP2 = 2;
						touchBegan2 = positionTemp2;
					}
				}
				if (Input.GetTouch(1).phase == TouchPhase.Ended)
				{
					if (touchP1 == 2)
					{
						touchP1 = 0;
						touchEnded1 = position1;
						Move1P();
					} else if (touchP2 == 2)
					{
						touchP2 = 0;
						touchEnded2 = position2;
						Move2P();
					}
				}
				if (touchP1 == 2)
				{
					position1 = positionTemp2;
				} else if (touchP2 == 2)
				{
					position2 = positionTemp2;
				}
			}
			// With no touches both presses are cleared, so a press whose Ended phase was missed
			// ends without a move.
			if (touchCount == 0)
			{
				touchP1 = 0;
				touchP2 = 0;
			}
		}

		/// <summary>
		/// Mouse version of the split-screen logic, where the single button acts as finger 1 for
		/// either player.
		/// </summary>
		public virtual void Input2pMouse()
		{
			//1つめの指
			positionTouch1 = Input.mousePosition;
			positionTemp1 = Camera.main.ScreenToWorldPoint(positionTouch1);
			if (Input.GetMouseButtonDown(0))
			{
				if (positionTemp1.x >= 0)
				{
					touchP1 = 1;
					touchBegan1 = positionTemp1;
				} else
				{
					touchP2 = 1;
					touchBegan2 = positionTemp1;
				}
			}
			if (Input.GetMouseButtonUp(0))
			{
				if (touchP1 == 1)
				{
					touchP1 = 0;
					touchEnded1 = position1;
					Move1P();
				} else if (touchP2 == 1)
				{
					touchP2 = 0;
					touchEnded2 = position2;
					Move2P();
				}
			}
			if (touchP1 == 1)
			{
				position1 = positionTemp1;
			} else if (touchP2 == 1)
			{
				position2 = positionTemp1;
			}
		}


		public virtual void Move1P()
		{
			shadow1 script_shadow1 = ((shadow1) shadowP1.GetComponent(typeof(shadow1)));
			script_shadow1.Move();
		}

		public virtual void Move2P()
		{
			shadow2 script_shadow2 = ((shadow2) shadowP2.GetComponent(typeof(shadow2)));
			script_shadow2.Move();
		}




		/// <summary>
		/// Both must be assigned before Update runs, since it reads components from both every
		/// frame.
		/// </summary>
		public GameObject shadowP1;
		public GameObject shadowP2;

		public virtual void Main()
		{
		}
	}
