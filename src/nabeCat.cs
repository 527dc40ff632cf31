/*
 * Keeps the object's depth tied to its height, starts its In coroutine while inFlag is false, and
 * reacts to 2D collisions with objects tagged "Shadow1" by briefly squashing and spawning a
 * chopCat copy. getFlag blocks a second reaction until the squash ends.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public partial class nabeCat : MonoBehaviour {

    public bool inFlag;
    public bool getFlag;
    public GameObject chopCat;
    public GameObject catText;
    public float width;
    public float height;




    
    public 	nabeCat () {
    }
    
    
    
    
    public virtual void Update () {


        // Depth follows height: y = 100 gives z = 9, and y = -50 gives z = -6.
        float z = this.transform.localPosition.y / 10 - 1;


        UnityEngine.Vector3 temp = this.transform.localPosition;
        temp.z = z;
        this.transform.localPosition = temp;



        // Checked every frame, so In is started on each frame that inFlag is still false.
        if(!inFlag)
        {
            
            StartCoroutine(In());
        }
        


    }
    
    public virtual void OnCollisionEnter2D (UnityEngine.Collision2D col) {
        if(col.gameObject.tag == "Shadow1" && !getFlag )
        {

            StartCoroutine(Get());



        }
    
    }
    
    public virtual IEnumerator Get () {

        getFlag = true;
        // Squashes to 1.25 times the stored width and 0.8 times the stored height, and spawns
        // chopCat at this world position and rotation; the size is restored after 0.5 s.
        float a = width * 1.25f;
        UnityEngine.Vector3 temp = this.transform.localScale;
        temp.x = a;
        this.transform.localScale = temp;
        float a1 = height * 0.8f;
        UnityEngine.Vector3 temp1 = this.transform.localScale;
        temp1.y = a1;
        this.transform.localScale = temp1;
        Instantiate(this.chopCat, this.transform.position, this.transform.rotation);



        yield return new WaitForSeconds(0.5f);
        float b = width;
        UnityEngine.Vector3 temp2 = this.transform.localScale;
        temp2.x = b;
        this.transform.localScale = temp2;
        float b1 = height;
        UnityEngine.Vector3 temp3 = this.transform.localScale;
        temp3.y = b1;
        this.transform.localScale = temp3;
        





        getFlag = false;




    }

    
    public virtual void Main () {

    }


}
