/*
 * Moves one panel of a horizontally scrolling menu, fixed in the constructor as menu number 4, and
 * narrows it as it leaves the centre. Each frame Update reads nextMenuNum and currentMenuNum from
 * the menuControler component; while they differ, ChangePosition steps the panel toward its slot.
 * Update then sets the x-scale from the stored rest width, so the panel is full width at x = 0 and
 * flat at 800 or more away.
 */
using UnityEngine;

[System.Serializable]
public class mode4Instruction : MonoBehaviour {

    public float speed;
    public int menuDistance;
    public float x1;
    public float width;
    public float height;



    private int selfMenuNum;

    public GameObject menuControler;




    
    public 	mode4Instruction () {

        selfMenuNum = 4;


    }
    
    
    
    
    public virtual void Start () {
        speed = 2000;
        menuDistance = 800;
        // (4 - 1) * 800 = 2400, the same x that ChangePosition targets when nextMenuNum is 1.
        x1 = (selfMenuNum - 1) * menuDistance;
        width = this.transform.localScale.x;
        height = this.transform.localScale.y;
        float x = x1;
        UnityEngine.Vector3 temp = this.transform.localPosition;
        temp.x = x;
        this.transform.localPosition = temp;

    }
    
    public virtual void Update () {



        var menuControler =  this.menuControler.GetComponent<menuControler>();
        if(menuControler.nextMenuNum != menuControler.currentMenuNum)
        {

            ChangePosition();
        }
        
        if(this.transform.localPosition.x == 0 )
        {

            float x = width;
            UnityEngine.Vector3 temp = this.transform.localScale;
            temp.x = x;
            this.transform.localScale = temp;
        }
        else
        {
            // Linear squeeze: with |x| = 200 the scale is width * 600 / 800, three quarters of the
            // width; Mathf.Min caps |x| at 800 so the scale stops at 0.
            float x = width * (menuDistance - Mathf.Min(menuDistance, Mathf.Abs(this.transform.localPosition.x))) / menuDistance;
           UnityEngine.Vector3 temp = this.transform.localScale;
           temp.x = x;
           this.transform.localScale = temp;



        }
        
    }

    public virtual void ChangePosition () {
        var menuControler =  this.menuControler.GetComponent<menuControler>();

       
         // Target slot: nextMenuNum 4 gives 0 (centred), 3 gives 800, 2 gives 1600.
         int x = (selfMenuNum - menuControler.nextMenuNum) * menuDistance;

        if (menuControler.nextMenuNum > menuControler.currentMenuNum )
        {
            if(this.transform.localPosition.x > x )
            {

                // Moving forward slides left at 2000 units per second; the else branch snaps to
                // the target once it is reached or passed, so the panel never overshoots.
                float a =  this.transform.localPosition.x - Time.deltaTime * speed;
                UnityEngine.Vector3 temp = this.transform.localPosition;
                temp.x = a;
                this.transform.localPosition = temp;

            }
            else
            {

                if(this.transform.localPosition.x <= x)
                {

                    int a = x;
                    UnityEngine.Vector3 temp = this.transform.localPosition;
                    temp.x = a;
                    this.transform.localPosition = temp;




                }



            }
        
        }
        else
        {
            if(menuControler.nextMenuNum < menuControler.currentMenuNum )
            {

                if(this.transform.localPosition.x < x )
                {

                    // Moving backward mirrors this, sliding right and snapping at the target.
                    float a = this.transform.localPosition.x + Time.deltaTime * speed;
                    UnityEngine.Vector3 temp = this.transform.localPosition;
                    temp.x = a;
                    this.transform.localPosition = temp;



                }
                else
                {

                    if(this.transform.localPosition.x >= x)
                    {

                        int a = x;
                        UnityEngine.Vector3 temp = this.transform.localPosition;
                        temp.x = a;
                        this.transform.localPosition = temp;




                    }



                }



            }


        }

    }
    
    public virtual void Main () {
    }


}
