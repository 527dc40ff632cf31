/// <summary>
/// Sways this object left and right around its starting x unless happaOff is set. Start records the
/// position, scale and movement settings, and Update restores the scale and y position on every
/// visible frame, so hiding is undone as soon as the flag clears.
/// </summary>
[System.Serializable]
public class dohyouHappa : UnityEngine.MonoBehaviour
{
    public float speed;
    public float xPositionInitial;
    public float yPositionInitial;
    public float xScaleInitial;
    public float yScaleInitial;
    public int direction;
    public float xPositionWidth;
    public bool happaOff;
    public UnityEngine.GameObject mainCamera;

    public virtual void Start()
    {
        // The recorded starting values are what Update restores after the object has been hidden.
        xPositionInitial = this.transform.localPosition.x;
        yPositionInitial = this.transform.localPosition.y;
        xScaleInitial = this.transform.localScale.x;
        yScaleInitial = this.transform.localScale.y;
        direction = 1;
        speed = 0.1f;
        xPositionWidth = 0.03f;
    }

    public virtual void Update()
    {
        // Hiding sets the scale to 0, moves y to 800 and disables the renderer. x is left alone,
        // so the sway resumes from where it stopped.
        if (happaOff == true)
        {
            UnityEngine.Vector3 hiddenScale = this.transform.localScale;
            hiddenScale.x = 0;
            hiddenScale.y = 0;
            this.transform.localScale = hiddenScale;
            UnityEngine.Vector3 hiddenPosition = this.transform.localPosition;
            hiddenPosition.y = 800;
            this.transform.localPosition = hiddenPosition;
            ((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).enabled = false;
            return;
        }

        ((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).enabled = true;
        UnityEngine.Vector3 scale = this.transform.localScale;
        scale.x = xScaleInitial;
        scale.y = yScaleInitial;
        this.transform.localScale = scale;
        UnityEngine.Vector3 position = this.transform.localPosition;
        position.y = yPositionInitial;
        this.transform.localPosition = position;
        ((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).color = new UnityEngine.Color(1, 1, 1, 1);
        // With a width of 0.03 and a start of 0, passing x 0.03 turns the object left, and passing
        // -0.03 turns it right. Each turn draws a new speed between 0.05 and 0.2 units per second.
        if (!(this.transform.localPosition.x <= xPositionInitial + xPositionWidth))
        {
            direction = -1;
            speed = UnityEngine.Random.Range(0.05f, 0.2f);
        }

        if (!(this.transform.localPosition.x >= xPositionInitial - xPositionWidth))
        {
            direction = 1;
            speed = UnityEngine.Random.Range(0.05f, 0.2f);
        }

        if (direction == 1)
        {
            // Translate defaults to local space. At speed 0.1 and 60 frames per second, this moves
            // about 0.0017 per frame.
            this.transform.Translate(UnityEngine.Vector3.right * UnityEngine.Time.deltaTime * speed);
        }

        if (direction == -1)
        {
            this.transform.Translate(UnityEngine.Vector3.left * UnityEngine.Time.deltaTime * speed);
        }
    }

    public virtual void Main()
    {
    }
}
