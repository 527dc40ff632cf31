/*
 * Shows a return-to-menu button only while gameMain on the referenced camera reports pause. Every
 * frame, Update sets full height at y 40 when paused, and otherwise collapses the height to 0 and
 * moves the button to y 500. A click plays the sound, clears pause, resets the time scale, and
 * starts gameMain's MainMenu coroutine.
 */
using UnityEngine;

public class quitButton : MonoBehaviour {

    public float x1 = 0;                    // 位置座標
    public float y1 = 0;                   // 位置座標
    public float width= 0;                       // 初期xスケール
    public float height= 0;                      // 初期yスケール

    public GameObject mainCamera = null;          // 参照先のオブジェクト

    // Use this for initialization
    public void Start() {
        x1 = 0;                  // 左位置
        y1 = 40;                // 上位置

        // 初期大きさを入手
        height = transform.localScale.y;

        // x座標を設定
        {
            Vector3 temp = transform.localPosition;
            temp.x = x1;
            transform.localPosition = temp;
        }

        // y座標を設定
        {
            Vector3 temp2 = transform.localPosition;
            temp2.y = y1;
            transform.localPosition = temp2;
        }
    }

    // Update is called once per frame
    public void Update() {
        // 参照先のゲームメインを参照（後で呼び出せるように）
        gameMain gameMainScene = (gameMain)mainCamera.GetComponent(typeof(gameMain));

        // ゲームがpause中なら
        if (gameMainScene.pause) {
            // y方向の大きさを元に戻す
            {
                Vector3 temp = transform.localScale;
                temp.y = height;
                transform.localScale = temp;
            }

            // y方向に大きさに合わせて移動
            {
                Vector3 temp = transform.localPosition;
                temp.y = y1;
                transform.localPosition = temp;
            }
        }

        // ゲームがpause中じゃなかったら
        else {
            // y方向を0に
            Vector3 temp = transform.localScale;
            temp.y = 0;
            transform.localScale = temp;

            // 元の位置へ移動
            {
                Vector3 temp2 = transform.localPosition;
                temp2.y = 500;
                transform.localPosition = temp2;
            }
        }
    }

    // クリックされた時の処理
    public void OnClickButton() {
        // 効果音を出す
        AudioSource sound = GetComponent<AudioSource>();
        sound.Play();

        // 参照先のゲームメインを参照（後で呼び出せるように）
        gameMain gameMainScene = (gameMain)mainCamera.GetComponent(typeof(gameMain));

        // ポーズを解除
        gameMainScene.pause = false;
        // Setting the time scale back to 1 before MainMenu starts means scaled time, and so
        // deltaTime, advances normally again.
        Time.timeScale = 1;

        // メインメニューに移行
        StartCoroutine(gameMainScene.MainMenu());
    }   // OnClickButtonメソッドここまで
}
