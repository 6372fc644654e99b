/*
 * Shows a level-select screen drawn with Unity's immediate-mode GUI. Layout uses a fixed 1024x768
 * design space that is stretched to the real screen on every OnGUI call. A back button returns to
 * the Selection scene. Level 1 is always playable; levels 2 to 8 are playable only when their
 * LevelP_ key in PlayerPrefs holds 1, and otherwise a locked-skin button fills the same slot.
 * Picking a level stores its number under Level_No, plays a click through the Sound object found
 * in Start, destroys the Sound-tagged object and loads the day or night game scene chosen by
 * LevelSelection.day.
 */
using System;
using UnityEngine;

[Serializable]
public class Levels2 : MonoBehaviour
{
    /// <summary>
    /// Found by type in Start and used by waitforsound, so the scene needs a Sound component before
    /// any button here is pressed.
    /// </summary>
    private Sound sound;

    /// <summary>
    /// skinn styles the background box and the back button; skinn1 to skinn8 each give one level
    /// button its look, matched by number.
    /// </summary>
    public GUISkin skinn;

    public GUISkin skinn1;

    public GUISkin skinn2;

    public GUISkin skinn3;

    public GUISkin skinn4;

    public GUISkin skinn5;

    public GUISkin skinn6;

    public GUISkin skinn7;

    public GUISkin skinn8;

    public GUISkin skinn9;

    public GUISkin skinn10;

    /// <summary>
    /// Skin for the placeholder buttons drawn in the slots of levels whose unlock key holds 0.
    /// </summary>
    public GUISkin locked;

    /// <summary>
    /// Design resolution that every Rect below is written in; OnGUI divides the real screen size by
    /// these values to get the stretch factors.
    /// </summary>
    private float originalWidth = 1024f;

    private float originalHeight = 768f;

    /// <summary>
    /// Rebuilt on every OnGUI call, so a resize or rotation takes effect on the next GUI pass.
    /// </summary>
    private Vector3 scale;

    public LevelSelection levelselection;

    public Texture nighttexture;

    public virtual void Start()
    {
        // Looked up by type name on this same GameObject and null if absent; the day or night
        // choice below reads the static LevelSelection.day instead of this reference.
        levelselection = (LevelSelection) GetComponent("LevelSelection");
        sound = (Sound) FindObjectOfType(typeof(Sound));
    }

    public virtual void OnGUI()
    {
        // Example: on a 1280x720 screen scale becomes (1.25, 0.9375), so the back button at (10,
        // 620) lands at (12.5, 581.25) pixels; the axes stretch independently, so the design
        // aspect ratio is not kept.
        scale.x = Screen.width / originalWidth;
        scale.y = Screen.height / originalHeight;
        scale.z = 1;
        // The incoming matrix is saved so it can be restored at the end; without that, GUI code
        // drawn after this component would inherit the scaling.
        Matrix4x4 svMat = GUI.matrix;
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
        GUI.skin = skinn;
        // Day uses the skin's box as the background; night draws nighttexture over the whole
        // design area instead.
        if (LevelSelection.day)
            GUI.Box(new Rect(0f, 0f, originalWidth, originalHeight), string.Empty);
        else
            if (!LevelSelection.day)
                GUI.DrawTexture(new Rect(0f, 0f, originalWidth, originalHeight), nighttexture);
        // Back button. StartCoroutine runs waitforsound up to its first yield right away, so the
        // click sound is requested before the scene load that follows.
        if (GUI.Button(new Rect(10f, 620f, 150f, 95f), string.Empty))
        {
            StartCoroutine(waitforsound());
            // Shows the large platform activity indicator while the next scene loads.
            Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
            Handheld.StartActivityIndicator();
            Application.LoadLevel("Selection");
        }

        GUI.skin = skinn2;
        GUI.skin = skinn1;
        // Level 1 has no unlock check, so it can be played from a fresh install.
        if (GUI.Button(new Rect(55f, 235f, 132f, 107f), string.Empty))
        {
            // The chosen level number is written to PlayerPrefs before the load, so the value
            // persists past this scene.
            PlayerPrefs.SetInt("Level_No", 1);
            StartCoroutine(waitforsound());
            Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
            Handheld.StartActivityIndicator();
            // Runs after waitforsound has already sent its message, because the coroutine executes
            // synchronously up to its yield.
            UnityEngine.Object.Destroy(GameObject.FindGameObjectWithTag("Sound"));
            // Every level on this screen loads the same pair of scenes, Game_part3 by day and
            // Game_part3_N by night; the levels differ only in the Level_No value stored above.
            if (LevelSelection.day)
                Application.LoadLevel("Game_part3");
            else
                if (!LevelSelection.day)
                Application.LoadLevel("Game_part3_N");
        }

        GUI.skin = skinn2;
        // GetInt returns 0 for a key that was never set, so levels 2 to 8 stay locked until
        // something stores 1 under their LevelP_ key.
        if (PlayerPrefs.GetInt("LevelP_2") == 1)
        {
            // Each unlocked button shares its Rect with the matching locked button further down,
            // so exactly one of the two appears in the slot when the key holds 0 or 1.
            if (GUI.Button(new Rect(110f, 450f, 132f, 107f), string.Empty))
            {
                PlayerPrefs.SetInt("Level_No", 2);
                StartCoroutine(waitforsound());
                Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
                Handheld.StartActivityIndicator();
                UnityEngine.Object.Destroy(GameObject.FindGameObjectWithTag("Sound"));
                if (LevelSelection.day)
                    Application.LoadLevel("Game_part3");
                else
                    if (!LevelSelection.day)
                    Application.LoadLevel("Game_part3_N");
            }
        }

        // Levels 3 to 8 repeat the level 2 pattern with their own skin, unlock key, slot position
        // and Level_No value.
        GUI.skin = skinn3;
        if (PlayerPrefs.GetInt("LevelP_3") == 1)
        {
            if (GUI.Button(new Rect(295f, 580f, 132f, 107f), string.Empty))
            {
                PlayerPrefs.SetInt("Level_No", 3);
                StartCoroutine(waitforsound());
                Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
                Handheld.StartActivityIndicator();
                UnityEngine.Object.Destroy(GameObject.FindGameObjectWithTag("Sound"));
                if (LevelSelection.day)
                    Application.LoadLevel("Game_part3");
                else
                    if (!LevelSelection.day)
                    Application.LoadLevel("Game_part3_N");
            }
        }

        GUI.skin = skinn4;
        if (PlayerPrefs.GetInt("LevelP_4") == 1)
        {
            if (GUI.Button(new Rect(420f, 410f, 132f, 107f), string.Empty))
            {
                PlayerPrefs.SetInt("Level_No", 4);
                StartCoroutine(waitforsound());
                Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
                Handheld.StartActivityIndicator();
                UnityEngine.Object.Destroy(GameObject.FindGameObjectWithTag("Sound"));
                if (LevelSelection.day)
                    Application.LoadLevel("Game_part3");
                else
                    if (!LevelSelection.day)
                    Application.LoadLevel("Game_part3_N");
            }
        }

        GUI.skin = skinn5;
        if (PlayerPrefs.GetInt("LevelP_5") == 1)
        {
            if (GUI.Button(new Rect(390f, 186f, 132f, 107f), string.Empty))
            {
                PlayerPrefs.SetInt("Level_No", 5);
                StartCoroutine(waitforsound());
                Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
                Handheld.StartActivityIndicator();
                UnityEngine.Object.Destroy(GameObject.FindGameObjectWithTag("Sound"));
                if (LevelSelection.day)
                    Application.LoadLevel("Game_part3");
                else
                    if (!LevelSelection.day)
                    Application.LoadLevel("Game_part3_N");
            }
        }

        GUI.skin = skinn6;
        if (PlayerPrefs.GetInt("LevelP_6") == 1)
        {
            if (GUI.Button(new Rect(580f, 310f, 132f, 107f), string.Empty))
            {
                PlayerPrefs.SetInt("Level_No", 6);
                StartCoroutine(waitforsound());
                Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
                Handheld.StartActivityIndicator();
                UnityEngine.Object.Destroy(GameObject.FindGameObjectWithTag("Sound"));
                if (LevelSelection.day)
                    Application.LoadLevel("Game_part3");
                else
                    if (!LevelSelection.day)
                    Application.LoadLevel("Game_part3_N");
            }
        }

        GUI.skin = skinn7;
        if (PlayerPrefs.GetInt("LevelP_7") == 1)
        {
            if (GUI.Button(new Rect(675f, 160f, 132f, 107f), string.Empty))
            {
                PlayerPrefs.SetInt("Level_No", 7);
                StartCoroutine(waitforsound());
                Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
                Handheld.StartActivityIndicator();
                UnityEngine.Object.Destroy(GameObject.FindGameObjectWithTag("Sound"));
                if (LevelSelection.day)
                    Application.LoadLevel("Game_part3");
                else
                    if (!LevelSelection.day)
                    Application.LoadLevel("Game_part3_N");
            }
        }

        GUI.skin = skinn8;
        if (PlayerPrefs.GetInt("LevelP_8") == 1)
        {
            if (GUI.Button(new Rect(896f, 170f, 132f, 107f), string.Empty))
            {
                PlayerPrefs.SetInt("Level_No", 8);
                StartCoroutine(waitforsound());
                Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
                Handheld.StartActivityIndicator();
                UnityEngine.Object.Destroy(GameObject.FindGameObjectWithTag("Sound"));
                if (LevelSelection.day)
                    Application.LoadLevel("Game_part3");
                else
                    if (!LevelSelection.day)
                    Application.LoadLevel("Game_part3_N");
            }
        }

        // Locked placeholders are drawn only when the key is exactly 0, and clicking one has no
        // effect. A stored value other than 0 or 1 draws neither button, which leaves that slot
        // empty.
        GUI.skin = locked;
        if (PlayerPrefs.GetInt("LevelP_2") == 0)
        {
            if (GUI.Button(new Rect(110f, 450f, 132f, 107f), string.Empty))
            {
            }
        }

        if (PlayerPrefs.GetInt("LevelP_3") == 0)
        {
            if (GUI.Button(new Rect(295f, 580f, 132f, 107f), string.Empty))
            {
            }
        }

        if (PlayerPrefs.GetInt("LevelP_4") == 0)
        {
            if (GUI.Button(new Rect(420f, 410f, 132f, 107f), string.Empty))
            {
            }
        }

        if (PlayerPrefs.GetInt("LevelP_5") == 0)
        {
            if (GUI.Button(new Rect(390f, 186f, 132f, 107f), string.Empty))
            {
            }
        }

        if (PlayerPrefs.GetInt("LevelP_6") == 0)
        {
            if (GUI.Button(new Rect(580f, 310f, 132f, 107f), string.Empty))
            {
            }
        }

        if (PlayerPrefs.GetInt("LevelP_7") == 0)
        {
            if (GUI.Button(new Rect(675f, 160f, 132f, 107f), string.Empty))
            {
            }
        }

        if (PlayerPrefs.GetInt("LevelP_8") == 0)
        {
            if (GUI.Button(new Rect(896f, 170f, 132f, 107f), string.Empty))
            {
            }
        }

        // Restores the matrix saved at the start, so later GUI drawing is unscaled again.
        GUI.matrix = svMat;
    }

    /// <summary>
    /// Sends Play_FxSound to the Sound object and then yields a one-second wait that ends the
    /// coroutine; callers start it and carry on in the same frame without waiting for it to finish.
    /// </summary>
    public virtual System.Collections.IEnumerator waitforsound()
    {
        sound.SendMessage("Play_FxSound");
        yield return new WaitForSeconds(1f);
    }

    public virtual void Main()
    {
    }
}
