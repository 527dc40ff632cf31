/*
 * Animates a speech-bubble frame by scaling its transform: it pops open in steps, wobbles while
 * idle, and collapses out of view. Start records the frame's design-time scale as width and
 * height, then Initialize hides it at zero scale. Each frame, Update checks the game scene.
 * Outside scene 18 the frame is parked at y2 with zero scale. Inside it, a change in the effect
 * manager's sub-scene starts Close, and an idle frame runs Swing. The three flags are shared by
 * all coroutines, so Open and Close interrupt a running Swing and only one Swing runs at a time.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class twinTalkBox : MonoBehaviour
{
    /// <summary>
    /// Full-size scale captured in Start; every animation step scales relative to width and height.
    /// </summary>
    public float width;
    // 枠の横幅
    public float height;
    // 枠の高さ
    public float y1;
    // y座標1
    public float y2;
    // y座標2
    public bool swingStopFlag;
    // 揺れを停止するフラグ
    public bool openFlag;
    // 開いてるフラグ 
    public bool closeFlag;
    // 閉じてるフラグ
    public UnityEngine.GameObject mainCamera;
    public UnityEngine.GameObject effManager;

    public virtual void Start()
    {
        // Visible and hidden vertical positions; Open shows the frame at y1, while Close and
        // Update park it at y2.
        y1 = 10;
        y2 = -800;

        Vector3 position = transform.localPosition;
        position.y = y1;
        transform.localPosition = position;
        // Read the scale before Initialize zeroes it; reversing these steps would leave width and
        // height at 0 and every later animation invisible.
        width = transform.localScale.x;
        height = transform.localScale.y;
        Initialize();
    }

    public virtual void Initialize()
    {
        Vector3 scaleX = transform.localScale;
        scaleX.x = 0;
        transform.localScale = scaleX;
        Vector3 scaleY = transform.localScale;
        scaleY.y = 0;
        transform.localScale = scaleY;
        // swingStopFlag starts true so no swing runs on the zero-size frame until Open finishes
        // and clears it.
        swingStopFlag = true;
        openFlag = false;
        closeFlag = false;
    }

    // Update is called once per frame
    public virtual void Update()
    {
        gameMain camera_main = (gameMain) mainCamera.GetComponent(typeof(gameMain));
        effectManager em = (effectManager) effManager.GetComponent(typeof(effectManager));
        // The frame is animated only in game scene 18; any other scene hides it again on every
        // frame.
        if (camera_main.gameScene == 18)
        {
            // This is checked every frame, so Close can be started again on later frames until the
            // two values match.
            if (em.sceneSubTemp != em.sceneSub)
                StartCoroutine(Close());
            // Swing sets swingStopFlag at once, so this starts at most one Swing until that one
            // ends.
            if (!swingStopFlag && !openFlag && !closeFlag)
                StartCoroutine(Swing());
        }
        else
        {
            Vector3 position = transform.localPosition;
            position.y = y2;
            transform.localPosition = position;
            Vector3 scaleX = transform.localScale;
            scaleX.x = 0;
            transform.localScale = scaleX;
            Vector3 scaleY = transform.localScale;
            scaleY.y = 0;
            transform.localScale = scaleY;
            // Clearing the flag here lets a Swing start on the first frame back in scene 18.
            swingStopFlag = false;
        }
    }

    // 揺れるテキスト枠
    public virtual IEnumerator Swing()
    {
        // Blocks new swings while this one runs.
        swingStopFlag = true;
        yield return new WaitForSeconds(0.05f);
        // Each step is skipped once Open or Close has begun, so the wobble never overrides their
        // scaling. With width 400 the steps give 404, 408, 404, then 400, one every 0.05 s.
        if (!openFlag && !closeFlag)
        {
            Vector3 scaleX = transform.localScale;
            scaleX.x = width * 1.01f;
            transform.localScale = scaleX;
            Vector3 scaleY = transform.localScale;
            scaleY.y = height * 1.01f;
            transform.localScale = scaleY;
        }

        yield return new WaitForSeconds(0.05f);
        if (!openFlag && !closeFlag)
        {
            Vector3 scaleX = transform.localScale;
            scaleX.x = width * 1.02f;
            transform.localScale = scaleX;
            Vector3 scaleY = transform.localScale;
            scaleY.y = height * 1.02f;
            transform.localScale = scaleY;
        }

        yield return new WaitForSeconds(0.05f);
        if (!openFlag && !closeFlag)
        {
            Vector3 scaleX = transform.localScale;
            scaleX.x = width * 1.01f;
            transform.localScale = scaleX;
            Vector3 scaleY = transform.localScale;
            scaleY.y = height * 1.01f;
            transform.localScale = scaleY;
        }

        yield return new WaitForSeconds(0.05f);
        if (!openFlag && !closeFlag)
        {
            Vector3 scaleX = transform.localScale;
            scaleX.x = width * 1;
            transform.localScale = scaleX;
            Vector3 scaleY = transform.localScale;
            scaleY.y = height * 1;
            transform.localScale = scaleY;
        }

        yield return new WaitForSeconds(0.05f);
        // Re-enabled only if no open or close began, so the next Update starts another cycle and
        // the wobble repeats.
        if (!openFlag && !closeFlag)
            swingStopFlag = false;
    }

    public virtual IEnumerator Open()
    {
        // Setting both flags stops a running Swing from rescaling the frame or re-enabling itself
        // during the open.
        swingStopFlag = true;
        openFlag = true;

        // 初期化
        effectManager effectManager = (effectManager) GameObject.Find("EffectManager").GetComponent(typeof(effectManager));
        twinTalkText twinTalkText = (twinTalkText) GameObject.Find("TwinTalkText").GetComponent(typeof(twinTalkText));
        // talkID must be copied before Talk, which uses it to pick the line.
        twinTalkText.talkID = effectManager.talkID;
        twinTalkText.Talk();

        // t.xのx座標を決める（吹き出しの中心にある三角が出る位置がかわるため）
        if (effectManager.sceneSub == 2)
        {
            // プロデューサー
            Vector3 position = transform.localPosition;
            position.x = 280;
            transform.localPosition = position;
        }
        else if (effectManager.sceneSub == 17)
        {
            // ディレクター
            Vector3 position = transform.localPosition;
            position.x = 140;
            transform.localPosition = position;
        }
        else if (effectManager.sceneSub == 30)
        {
            // ダンスマスター
            Vector3 position = transform.localPosition;
            position.x = 350;
            transform.localPosition = position;
        }

        Vector3 openPosition = transform.localPosition;
        openPosition.y = y1;
        transform.localPosition = openPosition;
        // Half-second pause with the frame at y1 but still at its current scale.
        yield return new WaitForSeconds(0.5f);

        // Grows in five steps of 20% of full size, 0.02 s apart, about 0.08 s in total.
        Vector3 scaleX1 = transform.localScale;
        scaleX1.x = width * 0.2f;
        transform.localScale = scaleX1;
        Vector3 scaleY1 = transform.localScale;
        scaleY1.y = height * 0.2f;
        transform.localScale = scaleY1;
        yield return new WaitForSeconds(0.02f);

        Vector3 scaleX2 = transform.localScale;
        scaleX2.x = width * 0.4f;
        transform.localScale = scaleX2;
        Vector3 scaleY2 = transform.localScale;
        scaleY2.y = height * 0.4f;
        transform.localScale = scaleY2;
        yield return new WaitForSeconds(0.02f);

        Vector3 scaleX3 = transform.localScale;
        scaleX3.x = width * 0.6f;
        transform.localScale = scaleX3;
        Vector3 scaleY3 = transform.localScale;
        scaleY3.y = height * 0.6f;
        transform.localScale = scaleY3;
        yield return new WaitForSeconds(0.02f);

        Vector3 scaleX4 = transform.localScale;
        scaleX4.x = width * 0.8f;
        transform.localScale = scaleX4;
        Vector3 scaleY4 = transform.localScale;
        scaleY4.y = height * 0.8f;
        transform.localScale = scaleY4;
        yield return new WaitForSeconds(0.02f);

        Vector3 scaleX5 = transform.localScale;
        scaleX5.x = width * 1;
        transform.localScale = scaleX5;
        Vector3 scaleY5 = transform.localScale;
        scaleY5.y = height * 1;
        transform.localScale = scaleY5;
        // Clearing all flags ends the open and lets Update resume swinging.
        openFlag = false;
        closeFlag = false;
        swingStopFlag = false;
    }

    public virtual IEnumerator Close()
    {
        swingStopFlag = true;
        // In this file only Open and Initialize clear closeFlag, so it stops pending Swing steps
        // and keeps Update from swinging the closed frame.
        closeFlag = true;
        yield return new WaitForSeconds(0.05f);
        Vector3 scaleX = transform.localScale;
        scaleX.x = 0;
        transform.localScale = scaleX;
        Vector3 scaleY = transform.localScale;
        scaleY.y = 0;
        transform.localScale = scaleY;
        Vector3 position = transform.localPosition;
        position.y = y2;
        transform.localPosition = position;
    }
}
