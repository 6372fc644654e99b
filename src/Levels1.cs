/// <summary>
/// Draws the level-select screen for the second set of eight levels and opens the chosen one. It
/// follows the same flow as Levels. Each OnGUI call scales a 1024x768 layout to the screen, picks
/// the day or night background from LevelSelection.day and draws a back button plus one button per
/// level. Levels 2 to 8 are gated by the PlayerPrefs keys "LevelB_n" instead of "Level_n". A key of
/// 1 shows a working button, and a key of 0 shows an inert placeholder with the locked skin. A
/// chosen level writes its number to the same "Level_No" key the first set uses, then loads
/// "Game_part2" by day or "Game_part2_N" by night.
/// </summary>
[System.Serializable]
public class Levels1 : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Cached in Start from the first Sound object in the scene. waitforsound calls SendMessage on
    /// it, so a scene without one makes every button press fail.
    /// </summary>
    private Sound sound;
    /// <summary>
    /// Skin for the background box and the back button. Later assignments to GUI.skin switch the
    /// style for each following level button.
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
    /// Skin for the inert placeholders shown where a "LevelB_n" key is 0.
    /// </summary>
    public UnityEngine.GUISkin locked;
    /// <summary>
    /// Design-space width and height. All button Rects below are given in this space and scaled to
    /// the real screen through scale.
    /// </summary>
    private float originalWidth;
    private float originalHeight;
    /// <summary>
    /// Screen-to-design ratio, rebuilt on every OnGUI call so a change in resolution takes effect
    /// at once.
    /// </summary>
    private UnityEngine.Vector3 scale;
    public LevelSelection levelselection;
    public UnityEngine.Texture nighttexture;
    /// <summary>
    /// Sets the design resolution to 1024x768 before any Unity callback runs.
    /// </summary>
    public Levels1()
    {
        originalWidth = 1024f;
        originalHeight = 768f;
    }
    /// <summary>
    /// Caches the LevelSelection component and a Sound object. Both lookups must finish before the
    /// first click, since waitforsound dereferences sound.
    /// </summary>
    public virtual  void Start()
    {
        this.levelselection = ((LevelSelection)this.GetComponent("LevelSelection"));
        this.sound = ((Sound)UnityEngine.Object.FindObjectOfType(typeof(Sound)));
    }
    public virtual  void OnGUI()
    {
        // The int screen size divided by a float gives float division. For example, a 1280x960
        // screen gives scale (1.25, 1.25, 1).
        this.scale.x = (UnityEngine.Screen.width / this.originalWidth);
        this.scale.y = (UnityEngine.Screen.height / this.originalHeight);
        this.scale.z = 1;
        // Saves the incoming GUI matrix so it can be restored at the end of this method.
        UnityEngine.Matrix4x4 svMat = UnityEngine.GUI.matrix;
        // Pure scaling about the origin with no translation or rotation, so design point (0, 0)
        // stays at the top-left of the screen.
        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(UnityEngine.Vector3.zero, UnityEngine.Quaternion.identity, this.scale);
        UnityEngine.GUI.skin = this.skinn;
        // The static day flag picks the background: a skinned box by day, or nighttexture
        // stretched over the whole design area by night.
        if (LevelSelection.day)
            UnityEngine.GUI.Box(new UnityEngine.Rect(0, 0, this.originalWidth, this.originalHeight), string.Empty);
        else
            if (!LevelSelection.day)
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, this.originalWidth, this.originalHeight), this.nighttexture);
        // Returns to "Selection" after sending the click sound and starting the large activity
        // indicator. This button is 95 high, not the 98 used in Levels.
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(10, 620, 150, 95), string.Empty))
        {
            // Inside StartCoroutine_Auto the coroutine runs to its yield, so Play_FxSound goes out
            // before LoadLevel is called on the following lines.
            this.StartCoroutine_Auto(this.waitforsound());
            UnityEngine.Handheld.SetActivityIndicatorStyle(UnityEngine.AndroidActivityIndicatorStyle.Large);
            UnityEngine.Handheld.StartActivityIndicator();
            UnityEngine.Application.LoadLevel("Selection");
        }
        UnityEngine.GUI.skin = this.skinn2;
        UnityEngine.GUI.skin = this.skinn1;
        // The first level of this set has no unlock key and is always shown. Unlike Levels, it
        // writes no "Levelone" flag.
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(55, 235, 132, 107), string.Empty))
        {
            // "Level_No" is the same key the first level set writes, so the game scene sees only a
            // number from 1 to 8. The day or night scene name tells it which set is in play.
            UnityEngine.PlayerPrefs.SetInt("Level_No", 1);
            this.StartCoroutine_Auto(this.waitforsound());
            UnityEngine.Handheld.SetActivityIndicatorStyle(UnityEngine.AndroidActivityIndicatorStyle.Large);
            UnityEngine.Handheld.StartActivityIndicator();
            // Destroys the object tagged "Sound" before the game scene loads.
            UnityEngine.Object.Destroy(UnityEngine.GameObject.FindGameObjectWithTag("Sound"));
            // The day or night choice is written out here and in each level button below, instead
            // of going through a shared Load method as Levels does.
            if (LevelSelection.day)
                UnityEngine.Application.LoadLevel("Game_part2");
            else
                if (!LevelSelection.day)
                    UnityEngine.Application.LoadLevel("Game_part2_N");
        }
        UnityEngine.GUI.skin = this.skinn2;
        // GetInt returns 0 for a key that was never set, so each level of this set starts locked
        // until its "LevelB_n" key holds 1. Any other value hides both the working button and the
        // placeholder.
        if (UnityEngine.PlayerPrefs.GetInt("LevelB_2") == 1)
        {
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(110, 450, 132, 107), string.Empty))
            {
                UnityEngine.PlayerPrefs.SetInt("Level_No", 2);
                this.StartCoroutine_Auto(this.waitforsound());
                UnityEngine.Handheld.SetActivityIndicatorStyle(UnityEngine.AndroidActivityIndicatorStyle.Large);
                UnityEngine.Handheld.StartActivityIndicator();
                UnityEngine.Object.Destroy(UnityEngine.GameObject.FindGameObjectWithTag("Sound"));
                if (LevelSelection.day)
                    UnityEngine.Application.LoadLevel("Game_part2");
                else
                    if (!LevelSelection.day)
                        UnityEngine.Application.LoadLevel("Game_part2_N");
            }
        }
        // The same pattern repeats for levels 3 to 8. Each one uses its own "LevelB_n" key and
        // Rect, and the Rect matches the slot that level uses in Levels.
        UnityEngine.GUI.skin = this.skinn3;
        if (UnityEngine.PlayerPrefs.GetInt("LevelB_3") == 1)
        {
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(295, 580, 132, 107), string.Empty))
            {
                UnityEngine.PlayerPrefs.SetInt("Level_No", 3);
                this.StartCoroutine_Auto(this.waitforsound());
                UnityEngine.Handheld.SetActivityIndicatorStyle(UnityEngine.AndroidActivityIndicatorStyle.Large);
                UnityEngine.Handheld.StartActivityIndicator();
                UnityEngine.Object.Destroy(UnityEngine.GameObject.FindGameObjectWithTag("Sound"));
                if (LevelSelection.day)
                    UnityEngine.Application.LoadLevel("Game_part2");
                else
                    if (!LevelSelection.day)
                        UnityEngine.Application.LoadLevel("Game_part2_N");
            }
        }
        UnityEngine.GUI.skin = this.skinn4;
        if (UnityEngine.PlayerPrefs.GetInt("LevelB_4") == 1)
        {
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(420, 410, 132, 107), string.Empty))
            {
                UnityEngine.PlayerPrefs.SetInt("Level_No", 4);
                this.StartCoroutine_Auto(this.waitforsound());
                UnityEngine.Handheld.SetActivityIndicatorStyle(UnityEngine.AndroidActivityIndicatorStyle.Large);
                UnityEngine.Handheld.StartActivityIndicator();
                UnityEngine.Object.Destroy(UnityEngine.GameObject.FindGameObjectWithTag("Sound"));
                if (LevelSelection.day)
                    UnityEngine.Application.LoadLevel("Game_part2");
                else
                    if (!LevelSelection.day)
                        UnityEngine.Application.LoadLevel("Game_part2_N");
            }
        }
        UnityEngine.GUI.skin = this.skinn5;
        if (UnityEngine.PlayerPrefs.GetInt("LevelB_5") == 1)
        {
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(390, 186, 132, 107), string.Empty))
            {
                UnityEngine.PlayerPrefs.SetInt("Level_No", 5);
                this.StartCoroutine_Auto(this.waitforsound());
                UnityEngine.Handheld.SetActivityIndicatorStyle(UnityEngine.AndroidActivityIndicatorStyle.Large);
                UnityEngine.Handheld.StartActivityIndicator();
                UnityEngine.Object.Destroy(UnityEngine.GameObject.FindGameObjectWithTag("Sound"));
                if (LevelSelection.day)
                    UnityEngine.Application.LoadLevel("Game_part2");
                else
                    if (!LevelSelection.day)
                        UnityEngine.Application.LoadLevel("Game_part2_N");
            }
        }
        UnityEngine.GUI.skin = this.skinn6;
        if (UnityEngine.PlayerPrefs.GetInt("LevelB_6") == 1)
        {
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(580, 310, 132, 107), string.Empty))
            {
                UnityEngine.PlayerPrefs.SetInt("Level_No", 6);
                this.StartCoroutine_Auto(this.waitforsound());
                UnityEngine.Handheld.SetActivityIndicatorStyle(UnityEngine.AndroidActivityIndicatorStyle.Large);
                UnityEngine.Handheld.StartActivityIndicator();
                UnityEngine.Object.Destroy(UnityEngine.GameObject.FindGameObjectWithTag("Sound"));
                if (LevelSelection.day)
                    UnityEngine.Application.LoadLevel("Game_part2");
                else
                    if (!LevelSelection.day)
                        UnityEngine.Application.LoadLevel("Game_part2_N");
            }
        }
        UnityEngine.GUI.skin = this.skinn7;
        if (UnityEngine.PlayerPrefs.GetInt("LevelB_7") == 1)
        {
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(675, 160, 132, 107), string.Empty))
            {
                UnityEngine.PlayerPrefs.SetInt("Level_No", 7);
                this.StartCoroutine_Auto(this.waitforsound());
                UnityEngine.Handheld.SetActivityIndicatorStyle(UnityEngine.AndroidActivityIndicatorStyle.Large);
                UnityEngine.Handheld.StartActivityIndicator();
                UnityEngine.Object.Destroy(UnityEngine.GameObject.FindGameObjectWithTag("Sound"));
                if (LevelSelection.day)
                    UnityEngine.Application.LoadLevel("Game_part2");
                else
                    if (!LevelSelection.day)
                        UnityEngine.Application.LoadLevel("Game_part2_N");
            }
        }
        UnityEngine.GUI.skin = this.skinn8;
        if (UnityEngine.PlayerPrefs.GetInt("LevelB_8") == 1)
        {
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(896, 170, 132, 107), string.Empty))
            {
                UnityEngine.PlayerPrefs.SetInt("Level_No", 8);
                this.StartCoroutine_Auto(this.waitforsound());
                UnityEngine.Handheld.SetActivityIndicatorStyle(UnityEngine.AndroidActivityIndicatorStyle.Large);
                UnityEngine.Handheld.StartActivityIndicator();
                UnityEngine.Object.Destroy(UnityEngine.GameObject.FindGameObjectWithTag("Sound"));
                if (LevelSelection.day)
                    UnityEngine.Application.LoadLevel("Game_part2");
                else
                    if (!LevelSelection.day)
                        UnityEngine.Application.LoadLevel("Game_part2_N");
            }
        }
        // Placeholders are drawn after every real button and share their Rects. The empty click
        // bodies make a locked slot visible but do nothing when pressed.
        UnityEngine.GUI.skin = this.locked;
        if (UnityEngine.PlayerPrefs.GetInt("LevelB_2") == 0)
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(110, 450, 132, 107), string.Empty))
            {
            }
        if (UnityEngine.PlayerPrefs.GetInt("LevelB_3") == 0)
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(295, 580, 132, 107), string.Empty))
            {
            }
        if (UnityEngine.PlayerPrefs.GetInt("LevelB_4") == 0)
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(420, 410, 132, 107), string.Empty))
            {
            }
        if (UnityEngine.PlayerPrefs.GetInt("LevelB_5") == 0)
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(390, 186, 132, 107), string.Empty))
            {
            }
        if (UnityEngine.PlayerPrefs.GetInt("LevelB_6") == 0)
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(580, 310, 132, 107), string.Empty))
            {
            }
        if (UnityEngine.PlayerPrefs.GetInt("LevelB_7") == 0)
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(675, 160, 132, 107), string.Empty))
            {
            }
        if (UnityEngine.PlayerPrefs.GetInt("LevelB_8") == 0)
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(896, 170, 132, 107), string.Empty))
            {
            }
        // Restores the matrix saved at the start, so any GUI code that runs after this is not
        // scaled.
        UnityEngine.GUI.matrix = svMat;
    }
    /// <summary>
    /// Sends Play_FxSound to the cached Sound immediately, then yields a one-second wait. Nothing
    /// in this class waits for the coroutine to finish.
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
