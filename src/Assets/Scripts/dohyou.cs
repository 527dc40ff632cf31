/// <summary>
/// Changes how this object looks through five public effect methods, which callers choose between.
/// Each effect swaps this object's sprite for one of twelve inspector-assigned sprites, sets the
/// background color of the object named "Main Camera", and shows or hides the "DohyouHappa" object
/// by setting its happaOff flag. Every effect also resets this object's scale to 17.8 by 20. Both
/// named objects are looked up on every call, so they must exist under those exact names with the
/// expected components. Start, Update and Main are empty, so nothing happens until an effect is
/// called.
/// </summary>
[System.Serializable]
public class dohyou : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Effect3 uses selfSprite1, Effect1 uses selfSprite2, Effect2 uses selfSprite3 and Effect5
    /// uses selfSprite12. Effect4 picks from selfSprite4 through selfSprite11 by index.
    /// </summary>
    public UnityEngine.Sprite selfSprite1;
    public UnityEngine.Sprite selfSprite2;
    public UnityEngine.Sprite selfSprite3;
    public UnityEngine.Sprite selfSprite4;
    public UnityEngine.Sprite selfSprite5;
    public UnityEngine.Sprite selfSprite6;
    public UnityEngine.Sprite selfSprite7;
    public UnityEngine.Sprite selfSprite8;
    public UnityEngine.Sprite selfSprite9;
    public UnityEngine.Sprite selfSprite10;
    public UnityEngine.Sprite selfSprite11;
    public UnityEngine.Sprite selfSprite12;
    /// <summary>
    /// Only Effect4 reads this field, to reach gameMain. The background color is set on the camera
    /// found by name, not through this field.
    /// </summary>
    public UnityEngine.GameObject mainCamera;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Effect1()
    {
        // Effect1 is the only effect that turns the background red; the other four set it to
        // black.
        var cam = UnityEngine.GameObject.Find("Main Camera").GetComponent<UnityEngine.Camera>();
        cam.backgroundColor = UnityEngine.Color.red;
        ((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = selfSprite2;
        // The flag takes effect on the next dohyouHappa.Update, where true hides that object and
        // false shows it again.
        var happa = (dohyouHappa)UnityEngine.GameObject.Find("DohyouHappa").GetComponent(typeof(dohyouHappa));
        happa.happaOff = true;
        // localScale is a struct property, so it is copied, edited and written back. The z value
        // is left as it was.
        UnityEngine.Vector3 scale = this.transform.localScale;
        scale.x = 17.8f;
        scale.y = 20;
        this.transform.localScale = scale;
        // Only y is reset; x and z keep their current values.
        UnityEngine.Vector3 position = this.transform.localPosition;
        position.y = 0;
        this.transform.localPosition = position;
    }

    /// <summary>
    /// Same steps as Effect1, but with a black background, selfSprite3, and the happa object shown.
    /// </summary>
    public virtual void Effect2()
    {
        var cam = UnityEngine.GameObject.Find("Main Camera").GetComponent<UnityEngine.Camera>();
        cam.backgroundColor = UnityEngine.Color.black;
        ((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = selfSprite3;
        var happa = (dohyouHappa)UnityEngine.GameObject.Find("DohyouHappa").GetComponent(typeof(dohyouHappa));
        happa.happaOff = false;
        UnityEngine.Vector3 scale = this.transform.localScale;
        scale.x = 17.8f;
        scale.y = 20;
        this.transform.localScale = scale;
        UnityEngine.Vector3 position = this.transform.localPosition;
        position.y = 0;
        this.transform.localPosition = position;
    }

    /// <summary>
    /// Same steps as Effect1, but with a black background and selfSprite1; the happa object stays
    /// hidden.
    /// </summary>
    public virtual void Effect3()
    {
        var cam = UnityEngine.GameObject.Find("Main Camera").GetComponent<UnityEngine.Camera>();
        cam.backgroundColor = UnityEngine.Color.black;
        ((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = selfSprite1;
        var happa = (dohyouHappa)UnityEngine.GameObject.Find("DohyouHappa").GetComponent(typeof(dohyouHappa));
        happa.happaOff = true;
        UnityEngine.Vector3 scale = this.transform.localScale;
        scale.x = 17.8f;
        scale.y = 20;
        this.transform.localScale = scale;
        UnityEngine.Vector3 position = this.transform.localPosition;
        position.y = 0;
        this.transform.localPosition = position;
    }

    public virtual void Effect4()
    {
        // mainCamera must carry a gameMain component, because fashionBG is read from it below.
        var game = (gameMain)mainCamera.GetComponent(typeof(gameMain));
        var cam = UnityEngine.GameObject.Find("Main Camera").GetComponent<UnityEngine.Camera>();
        cam.backgroundColor = UnityEngine.Color.black;
        var happa = (dohyouHappa)UnityEngine.GameObject.Find("DohyouHappa").GetComponent(typeof(dohyouHappa));
        happa.happaOff = true;
        UnityEngine.Vector3 scale = this.transform.localScale;
        scale.x = 17.8f;
        scale.y = 20;
        this.transform.localScale = scale;
        UnityEngine.Vector3 position = this.transform.localPosition;
        // Effect4 alone raises y to 0.5; every other effect uses 0.
        position.y = 0.5f;
        this.transform.localPosition = position;
        // fashionBG values 0 to 7 map to selfSprite4 through selfSprite11, so 3 selects
        // selfSprite7. Any other value keeps the current sprite, while the color, scale and
        // position changes above still apply.
        if (game.fashionBG == 0)
        {
            ((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = selfSprite4;
        }
        else if (game.fashionBG == 1)
        {
            ((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = selfSprite5;
        }
        else if (game.fashionBG == 2)
        {
            ((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = selfSprite6;
        }
        else if (game.fashionBG == 3)
        {
            ((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = selfSprite7;
        }
        else if (game.fashionBG == 4)
        {
            ((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = selfSprite8;
        }
        else if (game.fashionBG == 5)
        {
            ((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = selfSprite9;
        }
        else if (game.fashionBG == 6)
        {
            ((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = selfSprite10;
        }
        else if (game.fashionBG == 7)
        {
            ((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = selfSprite11;
        }
    }

    /// <summary>
    /// Same steps as Effect2, but with selfSprite12.
    /// </summary>
    public virtual void Effect5()
    {
        var cam = UnityEngine.GameObject.Find("Main Camera").GetComponent<UnityEngine.Camera>();
        cam.backgroundColor = UnityEngine.Color.black;
        ((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = selfSprite12;
        var happa = (dohyouHappa)UnityEngine.GameObject.Find("DohyouHappa").GetComponent(typeof(dohyouHappa));
        happa.happaOff = false;
        UnityEngine.Vector3 scale = this.transform.localScale;
        scale.x = 17.8f;
        scale.y = 20;
        this.transform.localScale = scale;
        UnityEngine.Vector3 position = this.transform.localPosition;
        position.y = 0;
        this.transform.localPosition = position;
    }

    public virtual void Main()
    {
    }
}
