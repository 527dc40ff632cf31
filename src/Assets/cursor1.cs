/*
 * Each frame, moves this marker to player 1's tracked world position from controlManager, then
 * sets its depth from the press state and from the scene read from gameMain.
 */
using UnityEngine;
	
	
	[System.Serializable]
	public class cursor1 : MonoBehaviour
	{
		
		//取ってくる場所
		public GameObject mainCamera;
		
		//取ってくる変数
		public int touchP1;
		public Vector3 position;
		public int gameScene;
		
		public cursor1()
		{
		}
		
		public virtual void Start()
		{
		}
		
		public virtual void Update()
		{
			//変数取ってくる
			controlManager script_cManager = ((controlManager) mainCamera.GetComponent(typeof(controlManager)));
			touchP1 = script_cManager.touchP1;
			// position1 is a Vector2, so the copied z is 0 until it is replaced below.
			position = script_cManager.position1;
			gameMain script_game = ((gameMain) mainCamera.GetComponent(typeof(gameMain)));
			gameScene = script_game.gameScene;
			
			gameObject.transform.position = position;
			Vector3 nowPos;
			// While pressed in scene 2 or 7 the marker sits at z = -1; otherwise it sits at z = 1.
			if (touchP1 > 0)
			{
				if (gameScene == 2 || gameScene == 7)
				{//ゲーム中だけは一番手前でいいので
					nowPos = gameObject.transform.position;
					nowPos.z = -1;
					gameObject.transform.position = nowPos;
				}
				else
				{
					nowPos = gameObject.transform.position;
					nowPos.z = 1;
					gameObject.transform.position = nowPos;
				}

			}
			else
			{
				nowPos = gameObject.transform.position;
				nowPos.z = 1;
				gameObject.transform.position = nowPos;
			}
		}
		
		public virtual void Main()
		{
		}
	}
