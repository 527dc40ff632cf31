/// <summary>
/// Works like dohyouLight1, with three differences: it starts moving left, sways within 1 unit of
/// its starting x, and draws speeds between 0.01 and 0.3. It is visible only while
/// gameMain.gameScene is 1, 12, 15 or 16.
/// </summary>
[System.Serializable]
public class dohyouLight2 : UnityEngine.MonoBehaviour
{
    public float speed;
    public float xPositionInitial;
    public int direction;
    public float xPositionWidth;
    public UnityEngine.GameObject mainCamera;

    public virtual void Start()
    {
        xPositionInitial = this.transform.localPosition.x;
        direction = -1;
        speed = 0.1f;
        xPositionWidth = 1;
    }

    public virtual void Update()
    {
        // mainCamera must be assigned and must carry gameMain, or this lookup fails on every
        // frame.
        var game = (gameMain)mainCamera.GetComponent(typeof(gameMain));
        if (game.gameScene == 1 || game.gameScene == 12 || game.gameScene == 15 || game.gameScene == 16)
        {
            this.transform.localScale = new UnityEngine.Vector3(24, 24, 1);
            ((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).enabled = true;
            // With a start of 0, passing x 1 sends the light left and passing -1 sends it right.
            // Each reversal draws a fresh random speed.
            if (!(this.transform.localPosition.x <= xPositionInitial + xPositionWidth))
            {
                direction = -1;
                speed = UnityEngine.Random.Range(0.01f, 0.3f);
            }

            if (!(this.transform.localPosition.x >= xPositionInitial - xPositionWidth))
            {
                direction = 1;
                speed = UnityEngine.Random.Range(0.01f, 0.3f);
            }

            if (direction == 1)
            {
                // A speed of 0.01 moves only about 0.01 units per second, so some swings are very
                // slow.
                this.transform.Translate(UnityEngine.Vector3.right * UnityEngine.Time.deltaTime * speed);
            }

            if (direction == -1)
            {
                this.transform.Translate(UnityEngine.Vector3.left * UnityEngine.Time.deltaTime * speed);
            }
        }
        else
        {
            // Hiding zeroes the scale and disables the renderer, but the x position is kept.
            this.transform.localScale = new UnityEngine.Vector3(0, 0, 0);
            ((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).enabled = false;
        }
    }

    public virtual void Main()
    {
    }
}
