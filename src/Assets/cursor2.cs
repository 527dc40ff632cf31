/*
 * Each frame, moves this marker to player 2's tracked world position from controlManager, then
 * sets its depth from the press state and the scene.
 */
using UnityEngine;
	
	
	[System.Serializable]
	public class cursor2 : MonoBehaviour
	{
		
		//取ってくる場所
		public GameObject mainCamera;
		
		//取ってくる変数
		public int touchP2;
		public Vector3 position;
		public int gameScene;
		
		public cursor2()
		{
		}
		
		public virtual void Start()
		{
		}
		
		public virtual void Update()
		{
			//変数取ってくる
			controlManager script_cManager = ((controlManager) mainCamera.GetComponent(typeof(controlManager)));
			touchP2 = script_cManager.touchP2;
			// position2 is a Vector2, so the copied z is 0 until it is replaced below.
			position = script_cManager.position2;
			gameMain script_game = ((gameMain) mainCamera.GetComponent(typeof(gameMain)));
			gameScene = script_game.gameScene;
			
			gameObject.transform.position = position;
			Vector3 nowPos;
			// Unlike player 1's marker, only scene 2 brings it forward to z = -1; in scene 7 it
			// stays at z = 1.
			if ((gameScene == 2) && touchP2 > 0)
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
		
		public virtual void Main()
		{
		}
	}
