/*
 * Spawns pickups at this object's position according to gameMain's gameScene. Entering scene 7
 * starts Culc, which calls In at 0.2 s intervals a number of times set by mode1WinCurrent. In then
 * rolls which prefab to create. inFlag blocks a repeat Culc until scene 12 or 13 resets it. In
 * scene 9, StageIN occasionally spawns one doscoin.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class wall : MonoBehaviour {
	public int rate;
	public int rand5;
	/// <summary>
	/// Culc leaves this true when it finishes, so the scene 9 spawn also stays off until scene 12
	/// or 13 clears it.
	/// </summary>
	public bool inFlag = false;//インスタンス中はtrue
	public GameObject doscoin;
	public GameObject nabePower;
	public GameObject nabePersis;
	public GameObject nabeCat;
	public GameObject mainCamera;

	// Use this for initialization
	public virtual void Start () {
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
		gameMain gameMain = (gameMain) mainCamera.GetComponent(typeof(gameMain));
		
		if(gameMain.gameScene==7 &&  !(inFlag)) StartCoroutine_Auto(Culc ());
		if(gameMain.gameScene == 12 || gameMain.gameScene == 13) inFlag = false;
		
		//追加ステージのハート出現
		int randHeart = Random.Range(1, 1000+1);
		// Integer Random.Range excludes its upper bound, so randHeart runs from 1 to 1000, giving
		// a 1-in-1000 chance per frame.
		if(gameMain.gameScene == 9 && randHeart == 1 && !(inFlag)) StageIN();
	}
	
	public virtual IEnumerator Culc () {
		inFlag = true;
		gameMain gameMain = (gameMain) mainCamera.GetComponent(typeof(gameMain));
		// Read once, so changes to mode1WinCurrent during the sequence are ignored.
		rate=gameMain.mode1WinCurrent;
		
		//判定
		
		In();
		// The first In always fires. Each later step rolls 1 to 5 if rate exceeds its threshold:
		// <=2 is a 40% chance and <=3 is 60%. For example, rate 3 passes the >1 and >2 steps,
		// giving one certain spawn and two possible ones.
		yield return new WaitForSeconds(0.2f);
		
		if(rate>1){
			rand5= Random.Range(1, 6);
			if(rand5<=2) In();
		}
		
		yield return new WaitForSeconds(0.2f);
		
		if(rate>2){
			rand5= Random.Range(1, 6);
			if(rand5<=2) In();
		}
		
		yield return new WaitForSeconds(0.2f);
		
		if(rate>3){
			rand5= Random.Range(1, 6);
			if(rand5<=2) In();
		}
		
		yield return new WaitForSeconds(0.2f);
		
		if(rate>8){
			rand5= Random.Range(1, 6);
			if(rand5<=2) In();
		}
		
		yield return new WaitForSeconds(0.2f);
		
		if(rate>13){
			rand5= Random.Range(1, 6);
			if(rand5<=2) In();
		}
		
		yield return new WaitForSeconds(0.2f);
		
		if(rate>18){
			rand5= Random.Range(1, 6);
			if(rand5<=2) In();
		}
		
		yield return new WaitForSeconds(0.2f);
		
		if(rate>33){
			rand5= Random.Range(1, 6);
			if(rand5<=2) In();
		}
		
		yield return new WaitForSeconds(0.2f);
		
		if(rate>38){
			rand5= Random.Range(1, 6);
			if(rand5<=2) In();
		}
		
		yield return new WaitForSeconds(0.2f);
		
		if(rate>43){
			rand5= Random.Range(1, 6);
			if(rand5<=2) In();
		}
		
		yield return new WaitForSeconds(0.2f);
		
		if(rate>48){
			rand5= Random.Range(1, 6);
			if(rand5<=2) In();
		}
		
		yield return new WaitForSeconds(0.2f);
		
		// Every step from here needs rate above 50, so there are at most 20 In calls in total.
		if(rate>50){
			rand5= Random.Range(1, 6);
			if(rand5<=3) In();
		}
		
		yield return new WaitForSeconds(0.2f);
		
		if(rate>50){
			rand5= Random.Range(1, 6);
			if(rand5<=3) In();
		}
		
		yield return new WaitForSeconds(0.2f);
		
		if(rate>50){
			rand5= Random.Range(1, 6);
			if(rand5<=2) In();
		}
		
		yield return new WaitForSeconds(0.2f);
		
		if(rate>50){
			rand5= Random.Range(1, 6);
			if(rand5<=2) In();
		}
		
		yield return new WaitForSeconds(0.2f);
		
		if(rate>50){
			rand5= Random.Range(1, 6);
			if(rand5<=2) In();
		}
		
		yield return new WaitForSeconds(0.2f);
		
		if(rate>50){
			rand5= Random.Range(1, 6);
			if(rand5<=2) In();
		}
		
		yield return new WaitForSeconds(0.2f);
		
		if(rate>50){
			rand5= Random.Range(1, 6);
			if(rand5<=2) In();
		}
		
		yield return new WaitForSeconds(0.2f);
		
		if(rate>50){
			rand5= Random.Range(1, 6);
			if(rand5<=2) In();
		}
		
		yield return new WaitForSeconds(0.2f);
		
		if(rate>50){
			rand5= Random.Range(1, 6);
			if(rand5<=2) In();
		}
	}

	public virtual void In () {
		
		//判定からインスタンスの管理
		gameMain gameMain = (gameMain) mainCamera.GetComponent(typeof(gameMain));
		// Culc keeps running after the scene changes, and calls made outside scene 7 spawn
		// nothing.
		if(gameMain.gameScene==7){
			// rand runs from 1 to 100: 72% doscoin, 7% nabePower, 7% nabePersis, 5% nabeCat, and
			// 92 to 100 spawns nothing.
			int rand = Random.Range(1, 100+1);
			Quaternion q= mainCamera.transform.localRotation;
			// 1-72
			if(rand<=72)
				Instantiate(doscoin, transform.localPosition, q);
			// 73-79
			else if(rand>=73 && rand<=79)
				Instantiate(nabePower, transform.localPosition, q);
			// 80-86
			else if(rand>=80 && rand<=86)
				Instantiate(nabePersis, transform.localPosition, q);
			// 87-91
			else if(rand>=87 && rand<=91)
				Instantiate(nabeCat, transform.localPosition, q);
		}
	}
	
	public virtual void StageIN () {
		inFlag = true;
		Quaternion q= mainCamera.transform.localRotation;
		Instantiate(doscoin, transform.localPosition, q);
		inFlag = false;
	}

	public virtual void Main () {
	}
}
