/*
 * Slides a button up into view and keeps it pulsing while the gameMain component on the referenced
 * camera reports gameScene 6, modeSelect 1 and matchStatus 1, and slides it back down otherwise.
 * Start parks it at y2 and records its original scale. Update reads those three fields every
 * frame, moves the button toward y1 or y2, and starts Swing whenever swingFlag is clear. The
 * hidden branch zeroes the height, and only Swing sets it back, so the button regains its size
 * after it is shown. A click plays the attached sound and calls Gathering on gameMain.
 */
using UnityEngine;
using System.Collections;

public class prizeButton : MonoBehaviour {

    public float speedIn = 0;                 // 移動速度
    public float speedOut = 0;                  // 移動速度
    public float y1 = 0;                   // playボタンが元々あった位置座標
    public float y2 = 0;                  // メインカメラから見えない位置座標
    public float width= 0;                       // 初期xスケール
    public float height= 0;                      // 初期yスケール
    public bool swingFlag = false;             // 拡大縮小フラグ

    public GameObject mainCamera = null;          // 参照先のオブジェクト

    // Use this for initialization
    public void Start() {
        // Start overwrites any values set in the Inspector, so the button always travels between
        // local y -500 (hidden) and -200 (shown).
        y1 = -200;                  // 上位置
        y2 = -500;                 // 下位置
        speedIn = 400;               // 上移動速度
        speedOut = 800;                // 下移動速度

        // 初期大きさを入手
        width = transform.localScale.x;
        // Stored once here, and every Swing step scales from these values, so any scale change
        // made elsewhere is undone by the next pulse.
        height = transform.localScale.y;

        // y座標を設定
        Vector3 temp = transform.localPosition;
        temp.y = y2;
        transform.localPosition = temp;
    }

    // Update is called once per frame
    public void Update() {
        // 参照先のゲームメインを参照（後で呼び出せるように）
        gameMain gameMainScene = (gameMain)mainCamera.GetComponent(typeof(gameMain));

        // 表示条件を満たしている時
        if ((gameMainScene.gameScene == 6) && (gameMainScene.modeSelect == 1) && (gameMainScene.matchStatus == 1)) {
            // 拡大縮小起動
            if (!swingFlag) {
                // Swing sets swingFlag at once and clears it only after about 0.8 seconds, so this
                // restarts the pulse right after each run ends, giving a continuous pulse while
                // shown.
                StartCoroutine(Swing());
            }

            // 上位置に達していたら
            if (transform.localPosition.y >= y1) {
                // 上位置に
                Vector3 temp = transform.localPosition;
                temp.y = y1;
                transform.localPosition = temp;
            }

            // 上位置に達していなかったら
            else if (transform.localPosition.y < y1) {
                // y方向に上昇（y値を大きく）
                Vector3 temp = transform.localPosition;
                temp.y = transform.localPosition.y + (Time.deltaTime * speedIn);
                transform.localPosition = temp;
            }
        }

        // 表示条件を満たしていない時
        else {
            // 下位置に触れてしまったら
            if (transform.localPosition.y <= y2)
            {
                // サイズを0に
                Vector3 temp2 = transform.localScale;
                temp2.y = 0;
                transform.localScale = temp2;

                // 座標を下げる
                Vector3 temp5 = transform.localPosition;
                temp5.y = y2;
                transform.localPosition = temp5;

                swingFlag = false;
            }

            // 下位置を超えていたら
            if (transform.localPosition.y > y2)
            {
                // y方向に下降（y値を小さく）
                Vector3 temp = transform.localPosition;
                temp.y = transform.localPosition.y - (Time.deltaTime * speedOut);
                transform.localPosition = temp;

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
        
        // 集合
        gameMainScene.Gathering();
    }

    // 拡大縮小処理
    public IEnumerator Swing() {
        // Runs four steps of 0.2 s each: stretch x and squash y by 2%, then by 4%, then by 2%,
        // then return to the stored size. The flag is cleared only after the last wait.
        swingFlag = true;       // 起動済み

        // 横を1.02倍、縦を0.98倍
        Vector3 temp = transform.localScale;
        temp.x = width * 1.02f;
        transform.localScale = temp;
        Vector3 temp2 = transform.localScale;
        temp2.y = height * 0.98f;
        transform.localScale = temp2;

        yield return new WaitForSeconds(0.2f);

        // 横を1.04倍、縦を0.96倍
        Vector3 temp3 = transform.localScale;
        temp3.x = width * 1.04f;
        transform.localScale = temp3;
        Vector3 temp4 = transform.localScale;
        temp4.y = height * 0.96f;
        transform.localScale = temp4;

        yield return new WaitForSeconds(0.2f);

        // 横を1.02倍、縦を0.98倍
        Vector3 temp5 = transform.localScale;
        temp5.x = width * 1.02f;
        transform.localScale = temp5;
        Vector3 temp6 = transform.localScale;
        temp6.y = height * 0.98f;
        transform.localScale = temp6;

        yield return new WaitForSeconds(0.2f);

        // 元の大きさに
        Vector3 temp7 = transform.localScale;
        temp7.x = width * 1f;
        transform.localScale = temp7;
        Vector3 temp8 = transform.localScale;
        temp8.y = height * 1f;
        transform.localScale = temp8;

        yield return new WaitForSeconds(0.2f);
        swingFlag = false;
    }   // Swingメソッドここまで
}
