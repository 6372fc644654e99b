/// <summary>
/// Draws a level-select screen for eight levels and starts the chosen one. OnGUI runs every GUI
/// event. It scales a fixed 1024x768 layout to the real screen and draws a day or night background
/// from the static LevelSelection.day. It then draws a back button and one button per level. Level
/// 1 can always be picked. Levels 2 to 8 are clickable only when their PlayerPrefs key "Level_n" is
/// 1. When a key is 0, an inert button drawn with the locked skin takes that spot instead. Picking
/// a level stores its number in "Level_No", sends Play_FxSound through waitforsound, destroys the
/// object tagged "Sound" and calls Load to open the day or night game scene.
/// </summary>
[System.Serializable]
public class Levels : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Found by type in Start and used only by waitforsound. If the scene has no Sound object this
    /// stays null, and every button press would fail at SendMessage.
    /// </summary>
    private Sound sound;
    /// <summary>
    /// Skin for the full-screen background box and the back button; each later GUI.skin assignment
    /// replaces it for the buttons that follow.
    /// </summary>
    public UnityEngine.GUISkin skinn;
    public UnityEngine.GUISkin skinn1;
    public UnityEngine.GUISkin skinn2;
    public UnityEngine.GUISkin skinn3;
    public UnityEngine.GUISkin skinn4;
    public UnityEngine.GUISkin skinn5;
    public UnityEngine.GUISkin skinn6;
    public UnityEngine.GUISkin skinn7;
    public UnityEngine.GUISkin skinn8;
    public UnityEngine.GUISkin skinn9;
    public UnityEngine.GUISkin skinn10;
    /// <summary>
    /// Skin for the placeholder buttons drawn over levels whose unlock key is 0.
    /// </summary>
    public UnityEngine.GUISkin locked;
    /// <summary>
    /// Width and height of the design resolution that every Rect in OnGUI is laid out in; the
    /// constructor sets them.
    /// </summary>
    private float originalWidth;
    private float originalHeight;
    /// <summary>
    /// Per-axis factor from design coordinates to screen pixels, rebuilt at the start of every
    /// OnGUI call.
    /// </summary>
    private UnityEngine.Vector3 scale;
    public LevelSelection levelselection;
    public UnityEngine.Texture nighttexture;
    /// <summary>
    /// Fixes the layout space at 1024x768 before Unity sets any serialized fields.
    /// </summary>
    public Levels()
    {
        originalWidth = 1024f;
        originalHeight = 768f;
    }
    /// <summary>
    /// Caches the LevelSelection component on this object and the first Sound object found in the
    /// scene. This must run before any button press, because waitforsound uses the cached Sound.
    /// </summary>
    public virtual  void Start()
    {
        this.levelselection = ((LevelSelection)this.GetComponent("LevelSelection"));
        this.sound = ((Sound)UnityEngine.Object.FindObjectOfType(typeof(Sound)));
    }
    /// <summary>
    /// Picks the scene from the static day flag: "Game" when it is true, "Game_N" when it is false.
    /// Every level button calls this, so the level itself travels to the scene only through the
    /// "Level_No" key.
    /// </summary>
    public virtual  void Load()
    {
        if (LevelSelection.day)
            UnityEngine.Application.LoadLevel("Game");
        else
            if (!LevelSelection.day)
                UnityEngine.Application.LoadLevel("Game_N");
    }
    public virtual  void OnGUI()
    {
        // Screen.width is an int, and dividing it by a float gives float division. For example, a
        // 2048x1536 screen gives scale (2, 2, 1), so a 132x107 button covers 264x214 pixels.
        this.scale.x = (UnityEngine.Screen.width / this.originalWidth);
        this.scale.y = (UnityEngine.Screen.height / this.originalHeight);
        this.scale.z = 1;
        // Keeps the current GUI matrix so it can be put back at the end and other OnGUI code is
        // not scaled by this one.
        UnityEngine.Matrix4x4 svMat = UnityEngine.GUI.matrix;
        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(UnityEngine.Vector3.zero, UnityEngine.Quaternion.identity, this.scale);
        UnityEngine.GUI.skin = this.skinn;
        // Day mode fills the screen with a box styled by skinn; night mode draws nighttexture over
        // the same 1024x768 area.
        if (LevelSelection.day)
            UnityEngine.GUI.Box(new UnityEngine.Rect(0, 0, this.originalWidth, this.originalHeight), string.Empty);
        else
            if (!LevelSelection.day)
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, this.originalWidth, this.originalHeight), this.nighttexture);
        // Back button: plays the effect, shows the large handheld activity indicator and returns
        // to the "Selection" scene.
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(10, 620, 150, 98), string.Empty))
        {
            // The coroutine runs up to its first yield inside StartCoroutine_Auto, so Play_FxSound
            // is sent before the scene load below is requested. The one-second wait does not hold
            // up this code.
            this.StartCoroutine_Auto(this.waitforsound());
            UnityEngine.Handheld.SetActivityIndicatorStyle(UnityEngine.AndroidActivityIndicatorStyle.Large);
            UnityEngine.Handheld.StartActivityIndicator();
            UnityEngine.Application.LoadLevel("Selection");
        }
        UnityEngine.GUI.skin = this.skinn2;
        UnityEngine.GUI.skin = this.skinn1;
        // Level 1 has no unlock check, so this button is drawn on every GUI event.
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(55, 235, 132, 107), string.Empty))
        {
            // The chosen level number is written before Load, so the loaded scene can read it.
            UnityEngine.PlayerPrefs.SetInt("Level_No", 1);
            this.StartCoroutine_Auto(this.waitforsound());
            UnityEngine.Handheld.SetActivityIndicatorStyle(UnityEngine.AndroidActivityIndicatorStyle.Large);
            UnityEngine.Handheld.StartActivityIndicator();
            // Removes the object tagged "Sound" before the game scene is loaded.
            UnityEngine.Object.Destroy(UnityEngine.GameObject.FindGameObjectWithTag("Sound"));
            // Marks "Levelone" as 1 the first time level 1 is chosen but leaves it alone if it
            // already holds 2. A missing key reads as 0 and so becomes 1.
            if (UnityEngine.PlayerPrefs.GetInt("Levelone") != 2)
                UnityEngine.PlayerPrefs.SetInt("Levelone", 1);
            this.Load();
        }
        UnityEngine.GUI.skin = this.skinn2;
        // PlayerPrefs.GetInt returns 0 for a missing key, so a level with no stored key counts as
        // locked. A stored value other than 0 or 1 draws neither this button nor the locked
        // placeholder.
        if (UnityEngine.PlayerPrefs.GetInt("Level_2") == 1)
        {
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(110, 450, 132, 107), string.Empty))
            {
                UnityEngine.PlayerPrefs.SetInt("Level_No", 2);
                this.StartCoroutine_Auto(this.waitforsound());
                UnityEngine.Handheld.SetActivityIndicatorStyle(UnityEngine.AndroidActivityIndicatorStyle.Large);
                UnityEngine.Handheld.StartActivityIndicator();
                UnityEngine.Object.Destroy(UnityEngine.GameObject.FindGameObjectWithTag("Sound"));
                this.Load();
            }
        }
        UnityEngine.GUI.skin = this.skinn3;
        if (UnityEngine.PlayerPrefs.GetInt("Level_3") == 1)
        {
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(295, 580, 132, 107), string.Empty))
            {
                UnityEngine.PlayerPrefs.SetInt("Level_No", 3);
                this.StartCoroutine_Auto(this.waitforsound());
                UnityEngine.Handheld.SetActivityIndicatorStyle(UnityEngine.AndroidActivityIndicatorStyle.Large);
                UnityEngine.Handheld.StartActivityIndicator();
                UnityEngine.Object.Destroy(UnityEngine.GameObject.FindGameObjectWithTag("Sound"));
                this.Load();
            }
        }
        UnityEngine.GUI.skin = this.skinn4;
        if (UnityEngine.PlayerPrefs.GetInt("Level_4") == 1)
        {
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(420, 410, 132, 107), string.Empty))
            {
                UnityEngine.PlayerPrefs.SetInt("Level_No", 4);
                this.StartCoroutine_Auto(this.waitforsound());
                UnityEngine.Handheld.SetActivityIndicatorStyle(UnityEngine.AndroidActivityIndicatorStyle.Large);
                UnityEngine.Handheld.StartActivityIndicator();
                UnityEngine.Object.Destroy(UnityEngine.GameObject.FindGameObjectWithTag("Sound"));
                this.Load();
            }
        }
        UnityEngine.GUI.skin = this.skinn5;
        if (UnityEngine.PlayerPrefs.GetInt("Level_5") == 1)
        {
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(390, 186, 132, 107), string.Empty))
            {
                UnityEngine.PlayerPrefs.SetInt("Level_No", 5);
                this.StartCoroutine_Auto(this.waitforsound());
                UnityEngine.Handheld.SetActivityIndicatorStyle(UnityEngine.AndroidActivityIndicatorStyle.Large);
                UnityEngine.Handheld.StartActivityIndicator();
                UnityEngine.Object.Destroy(UnityEngine.GameObject.FindGameObjectWithTag("Sound"));
                this.Load();
            }
        }
        UnityEngine.GUI.skin = this.skinn6;
        if (UnityEngine.PlayerPrefs.GetInt("Level_6") == 1)
        {
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(580, 310, 132, 107), string.Empty))
            {
                UnityEngine.PlayerPrefs.SetInt("Level_No", 6);
                this.StartCoroutine_Auto(this.waitforsound());
                UnityEngine.Handheld.SetActivityIndicatorStyle(UnityEngine.AndroidActivityIndicatorStyle.Large);
                UnityEngine.Handheld.StartActivityIndicator();
                UnityEngine.Object.Destroy(UnityEngine.GameObject.FindGameObjectWithTag("Sound"));
                this.Load();
            }
        }
        UnityEngine.GUI.skin = this.skinn7;
        if (UnityEngine.PlayerPrefs.GetInt("Level_7") == 1)
        {
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(675, 160, 132, 107), string.Empty))
            {
                UnityEngine.PlayerPrefs.SetInt("Level_No", 7);
                this.StartCoroutine_Auto(this.waitforsound());
                UnityEngine.Handheld.SetActivityIndicatorStyle(UnityEngine.AndroidActivityIndicatorStyle.Large);
                UnityEngine.Handheld.StartActivityIndicator();
                UnityEngine.Object.Destroy(UnityEngine.GameObject.FindGameObjectWithTag("Sound"));
                this.Load();
            }
        }
        UnityEngine.GUI.skin = this.skinn8;
        if (UnityEngine.PlayerPrefs.GetInt("Level_8") == 1)
        {
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(896, 170, 132, 107), string.Empty))
            {
                UnityEngine.PlayerPrefs.SetInt("Level_No", 8);
                this.StartCoroutine_Auto(this.waitforsound());
                UnityEngine.Handheld.SetActivityIndicatorStyle(UnityEngine.AndroidActivityIndicatorStyle.Large);
                UnityEngine.Handheld.StartActivityIndicator();
                UnityEngine.Object.Destroy(UnityEngine.GameObject.FindGameObjectWithTag("Sound"));
                this.Load();
            }
        }
        // Locked placeholders use the same Rects as the level buttons they replace. Their click
        // bodies are empty, so pressing one does nothing.
        UnityEngine.GUI.skin = this.locked;
        if (UnityEngine.PlayerPrefs.GetInt("Level_2") == 0)
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(110, 450, 132, 107), string.Empty))
            {
            }
        if (UnityEngine.PlayerPrefs.GetInt("Level_3") == 0)
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(295, 580, 132, 107), string.Empty))
            {
            }
        if (UnityEngine.PlayerPrefs.GetInt("Level_4") == 0)
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(420, 410, 132, 107), string.Empty))
            {
            }
        if (UnityEngine.PlayerPrefs.GetInt("Level_5") == 0)
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(390, 186, 132, 107), string.Empty))
            {
            }
        if (UnityEngine.PlayerPrefs.GetInt("Level_6") == 0)
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(580, 310, 132, 107), string.Empty))
            {
            }
        if (UnityEngine.PlayerPrefs.GetInt("Level_7") == 0)
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(675, 160, 132, 107), string.Empty))
            {
            }
        if (UnityEngine.PlayerPrefs.GetInt("Level_8") == 0)
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(896, 170, 132, 107), string.Empty))
            {
            }
        // Puts back the matrix saved at the start so later GUI drawing is not affected by this
        // scaling.
        UnityEngine.GUI.matrix = svMat;
    }
    /// <summary>
    /// Sends Play_FxSound to the cached Sound object right away, then waits one second. Callers
    /// start it and move on without waiting for it.
    /// </summary>
    public virtual  System.Collections.IEnumerator waitforsound()
    {
        this.sound.SendMessage("Play_FxSound");
        yield return new UnityEngine.WaitForSeconds(1f);
    }
    public static  void Main()
    {
    }
}
