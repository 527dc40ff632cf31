/*
 * Cycles a sprite through random reappearances while the game is in one state, and removes it in
 * another. Each frame, Update reads gameScene and matchStatus from the gameMain component on "Main
 * Camera". While they are 2 and 0, it starts Reset whenever resetFlag is clear and grows the scale
 * toward initialScale. Reset moves the sprite to a random spot at zero scale, plays its sound,
 * picks a new target scale and keeps resetFlag set for lifeTime seconds, so only one cycle runs at
 * a time.
 */
using UnityEngine;
using System.Collections;

public class nokottaSmall : MonoBehaviour
{
	private float lifeTime=0.6f;
	public float initialScale;
    public bool resetFlag;

    public void Start()
    {
        Color color = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
        color.a = 0.5f;
        ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = color;
    }

	public void Update () {
        gameMain GM = (gameMain)GameObject.Find("Main Camera").GetComponent(typeof(gameMain));

		if (GM.gameScene==2 && GM.matchStatus==0) {
            // Reset sets resetFlag before its first yield, so the flag is already true when this
            // call returns.
            if (!resetFlag) StartCoroutine("Reset");//初期化
			if (transform.localScale.x<initialScale){
				// At 5 units per second, the largest target of 2.5 takes 0.5 s from zero, which
				// fits inside the 0.6 s lifeTime; any overshoot is snapped back below.
				float nokottaScaleX = transform.localScale.x+Time.deltaTime*5;
				float nokottaScaleY = transform.localScale.y+Time.deltaTime*5;
				transform.localScale = new Vector3(nokottaScaleX, nokottaScaleY, transform.localScale.z);
			}else{
				transform.localScale = new Vector3(initialScale, initialScale, transform.localScale.z);
			}
		}else{
			transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, 1);
		}
        if (GM.gameScene == 5) Destroy();
	}

	public IEnumerator Reset (){
        resetFlag = true;

        float rndPositionX = Random.Range(-5.0f, 5.0f);
        float rndPositionY = Random.Range(-2.0f, 2.0f);
        float rndRotation = Random.Range(-0.2f, 0.2f);
        //パラメータをリセット
        transform.localScale = new Vector3(0, 0, transform.localScale.z);
        transform.localPosition = new Vector3(rndPositionX, rndPositionY, transform.localPosition.z);
        transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, 1);
        Quaternion rotation = transform.localRotation;
        rotation.z = rndRotation;
        transform.localRotation = rotation;

        //出現エフェクト
        AudioSource audioSource = GetComponent<AudioSource>();
        audioSource.Play();
        initialScale = Random.Range(1.0f, 2.5f);
        transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -3);
        //表示
        yield return new WaitForSeconds(lifeTime);
        resetFlag = false;
    }

	public void Destroy () {
		Destroy(gameObject);
	}
}
