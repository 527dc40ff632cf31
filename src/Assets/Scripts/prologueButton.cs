/*
 * Handles the button that leads into the opening. A click plays the sound, sets omakeFlag on the
 * gameMain found on the object named "Main Camera", and runs ChangeScene. buttonFlag stops further
 * clicks from starting another run until ChangeScene finishes. ChangeScene waits one second, grows
 * the button's y scale in five steps while lowering it, and then calls Opening.
 */
using System.Collections;
using UnityEngine;

public class prologueButton : MonoBehaviour {

    public bool buttonFlag = false;            // ボタンが起動済みかどうか

    // Use this for initialization
    public void Start() {

    }

    // Update is called once per frame
    public void Update() {

    }

    // クリックされた時の処理
    public void OnClickButton() {
        // 効果音を出す
        AudioSource sound = GetComponent<AudioSource>();
        // The sound plays on every click, even while buttonFlag is set; only the scene change is
        // guarded.
        sound.Play();

        // 参照先のゲームメインを参照（後で呼び出せるように）
        gameMain gameMainScene = (gameMain)GameObject.Find("Main Camera").GetComponent(typeof(gameMain));
        
        // おまけムービーを見たいフラグを立てて
        if (!buttonFlag) {
            gameMainScene.omakeFlag = true;
            // シーン変更
            StartCoroutine(ChangeScene());
        }

    }   // OnClickButtonメソッドここまで

    // シーン切り替え処理
    public IEnumerator ChangeScene() {
        // 参照先のゲームメインを参照（後で呼び出せるように）
        gameMain gameMainScene = (gameMain)GameObject.Find("Main Camera").GetComponent(typeof(gameMain));

        // Set before the first wait, so clicks during the one-second delay and the animation start
        // nothing new.
        buttonFlag = true;
        // 1秒後に
        yield return new WaitForSeconds(1);
        
        // 下に徐々に降りてくる
        {
            // 待機
            yield return new WaitForSeconds(0);
            // サイズを4に
            Vector3 temp2 = transform.localScale;
            // Each of the five steps sets the y scale to an absolute value (4, 8, 12, 16, 20) and
            // moves the button down 2 units from its current position, so it ends 10 units lower
            // than where it started.
            temp2.y = 4;
            transform.localScale = temp2;

            yield return new WaitForSeconds(0.01f);
            // 座標を下げる
            Vector3 temp4 = transform.localPosition;
            temp4.y = transform.localPosition.y - 2;
            transform.localPosition = temp4;

            yield return new WaitForSeconds(0.01f);
            // 待機
            yield return new WaitForSeconds(0);
            // サイズを8に
            Vector3 temp12 = transform.localScale;
            temp12.y = 8;
            transform.localScale = temp12;

            yield return new WaitForSeconds(0.01f);
            // 座標を下げる
            Vector3 temp14 = transform.localPosition;
            temp14.y = transform.localPosition.y - 2;
            transform.localPosition = temp14;

            yield return new WaitForSeconds(0.01f);
            // 待機
            yield return new WaitForSeconds(0);
            // サイズを12に
            Vector3 temp22 = transform.localScale;
            temp22.y = 12;
            transform.localScale = temp22;

            // 座標を下げる
            Vector3 temp24 = transform.localPosition;
            temp24.y = transform.localPosition.y - 2;
            transform.localPosition = temp24;

            yield return new WaitForSeconds(0.01f);
            // 待機
            yield return new WaitForSeconds(0);
            // サイズを16に
            Vector3 temp32 = transform.localScale;
            temp32.y = 16;
            transform.localScale = temp32;
            // 座標を下げる
            Vector3 temp34 = transform.localPosition;
            temp34.y = transform.localPosition.y - 2;
            transform.localPosition = temp34;

            yield return new WaitForSeconds(0.01f);
            // 待機
            yield return new WaitForSeconds(0);
            // サイズを20に
            Vector3 temp42 = transform.localScale;
            temp42.y = 20;
            transform.localScale = temp42;

            // 座標を下げる
            Vector3 temp44 = transform.localPosition;
            temp44.y = transform.localPosition.y - 2;
            transform.localPosition = temp44;
        }   // 下に徐々に降りてくるここまで
        yield return new WaitForSeconds(0.01f);

        // メインゲーム画面に移行
        gameMainScene.Opening();
        buttonFlag = false;
    }

}
