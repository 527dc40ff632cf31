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

        buttonFlag = true;
        // 1秒後に
        yield return new WaitForSeconds(1);
        
        // 下に徐々に降りてくる
        {
            // 待機
            yield return new WaitForSeconds(0);
            // サイズを4に
            int tempNum1 = 4;
            Vector3 temp2 = transform.localScale;
            float temp3 = tempNum1;
            temp2.y = temp3;
            transform.localScale = temp2;

            yield return new WaitForSeconds(0.01f);
            // 座標を下げる
            float num1 = transform.localPosition.y - 2;
            Vector3 temp4 = transform.localPosition;
            float temp5 = num1;
            temp4.y = temp5;
            transform.localPosition = temp4;

            yield return new WaitForSeconds(0.01f);
            // 待機
            yield return new WaitForSeconds(0);
            // サイズを8に
            int tempNum2 = 8;
            Vector3 temp12 = transform.localScale;
            float temp13 = tempNum2;
            temp12.y = temp13;
            transform.localScale = temp12;

            yield return new WaitForSeconds(0.01f);
            // 座標を下げる
            float num2 = transform.localPosition.y - 2;
            Vector3 temp14 = transform.localPosition;
            float temp15 = num2;
            temp14.y = temp15;
            transform.localPosition = temp14;

            yield return new WaitForSeconds(0.01f);
            // 待機
            yield return new WaitForSeconds(0);
            // サイズを12に
            int tempNum3 = 12;
            Vector3 temp22 = transform.localScale;
            float temp23 = tempNum3;
            temp22.y = temp23;
            transform.localScale = temp22;

            // 座標を下げる
            float num3 = transform.localPosition.y - 2;
            Vector3 temp24 = transform.localPosition;
            float temp25 = num3;
            temp24.y = temp25;
            transform.localPosition = temp24;

            yield return new WaitForSeconds(0.01f);
            // 待機
            yield return new WaitForSeconds(0);
            // サイズを16に
            int tempNum4 = 16;
            Vector3 temp32 = transform.localScale;
            float temp33 = tempNum4;
            temp32.y = temp33;
            transform.localScale = temp32;
            // 座標を下げる
            float num4 = transform.localPosition.y - 2;
            Vector3 temp34 = transform.localPosition;
            float temp35 = num4;
            temp34.y = temp35;
            transform.localPosition = temp34;

            yield return new WaitForSeconds(0.01f);
            // 待機
            yield return new WaitForSeconds(0);
            // サイズを20に
            int tempNum5 = 20;
            Vector3 temp42 = transform.localScale;
            float temp43 = tempNum5;
            temp42.y = temp43;
            transform.localScale = temp42;

            // 座標を下げる
            float num5 = transform.localPosition.y - 2;
            Vector3 temp44 = transform.localPosition;
            float temp45 = num5;
            temp44.y = temp45;
            transform.localPosition = temp44;
        }   // 下に徐々に降りてくるここまで
        yield return new WaitForSeconds(0.01f);

        // メインゲーム画面に移行
        gameMainScene.Opening();
        buttonFlag = false;
    }

}
