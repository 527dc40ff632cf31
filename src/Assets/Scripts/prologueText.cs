/*
 * Stores only Inspector-set fields: initial scale, camera and effect-manager references, and a
 * text string; no behaviour.
 */
using UnityEngine;
using UnityEngine.UI;

public class prologueText : MonoBehaviour {

    public float width = 0;                // 初期xスケール
    public float height = 0;               // 初期yスケール

    public GameObject mainCamera = null;   // 参照先のオブジェクト
    public GameObject effManager = null;    // 参照先のオブジェクト

    public string text1 = null;            // テキスト
}
