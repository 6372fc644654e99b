/*
 * Runs the main menu with Unity's immediate-mode GUI in a 1024x768 design space stretched to the
 * screen. It shows the stored total score, a play button that loads the Selection scene, music and
 * effects toggles kept in PlayerPrefs, and two buttons that open external store pages. Pressing
 * Escape sets exitdialogue, which hides every menu button and shows a quit confirmation: Yes quits
 * the application and No closes the dialog. Click sounds go through the Sound object found in
 * Start.
 */
using System;
using UnityEngine;

[Serializable]
public class Main_Menu : MonoBehaviour
{
    private float originalWidth = 1024f;

    private float originalHeight = 768f;

    private Vector3 scale;

    public GUISkin skin1;

    private Sound sound;

    private bool exitdialogue;

    public GUISkin skin;

    public GUISkin skin2;

    public GUISkin skin3;

    public GUISkin skin4;

    public GUISkin skin5;

    public GUISkin skin6;

    public Texture exitbg;

    public GUIStyle yesstyle;

    public GUIStyle nostyle;

    public GUIStyle empty;

    public int totalscore;

    public GUIStyle scorestyle;

    public GUIStyle sharestyle;

    public Texture scorebg;

    public virtual void Awake()
    {
        // Read once, so a score change made while this menu is open is not shown until the scene
        // loads again.
        totalscore = PlayerPrefs.GetInt("Total_score");
        // Writes back the stored value, or 1 when the key is missing, so music and effects start
        // on and each toggle's == 0 or == 1 check matches one of its two buttons.
        PlayerPrefs.SetInt("Music", PlayerPrefs.GetInt("Music", 1));
        PlayerPrefs.SetInt("FX", PlayerPrefs.GetInt("FX", 1));
        exitdialogue = false;
    }

    public virtual void Start()
    {
        sound = (Sound) FindObjectOfType(typeof(Sound));
    }

    public virtual void Update()
    {
        // Escape only opens the dialog; only the No button closes it.
        if (Input.GetKeyDown(KeyCode.Escape))
            exitdialogue = true;
    }

    public virtual void OnGUI()
    {
        scale.x = Screen.width / originalWidth;
        scale.y = Screen.height / originalHeight;
        scale.z = 1;
        Matrix4x4 svMat = GUI.matrix;
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
        // The score panel is anchored to the right edge: originalWidth - 350 places it at x = 674,
        // and the score label at x = 819.
        GUI.DrawTexture(new Rect(originalWidth - 350, 80f, 350f, 105f), scorebg);
        GUI.Label(new Rect(originalWidth - 205, 95f, 200f, 115f), totalscore.ToString(), scorestyle);
        GUI.Label(new Rect(originalWidth - 350, 190f, 200f, 115f), "Share :", sharestyle);
        GUI.skin = skin1;
        GUI.Box(new Rect(10f, 60f, 500f, 300f), string.Empty);
        if (!exitdialogue)
        {
            if (GUI.Button(new Rect(570f, 400f, 350f, 240f), string.Empty))
            {
                StartCoroutine(waitforsound());
                Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
                Handheld.StartActivityIndicator();
                Application.LoadLevel("Selection");
            }
        }

        GUI.skin = skin;
        // Each toggle draws one of two buttons at the same Rect, depending on the current value.
        // After a click flips the key, the check for the other state runs later in the same pass,
        // but the first button has already consumed the click, so the value does not flip back.
        if (PlayerPrefs.GetInt("Music") == 0)
        {
            if (!exitdialogue)
            {
                if (GUI.Button(new Rect(110f, 650f, 165f, 119f), string.Empty))
                {
                    PlayerPrefs.SetInt("Music", 1);
                    sound.SendMessage("Set_BackGround");
                    sound.SendMessage("Play_FxSound");
                }
            }
        }

        GUI.skin = skin2;
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            if (!exitdialogue)
            {
                if (GUI.Button(new Rect(110f, 650f, 165f, 119f), string.Empty))
                {
                    PlayerPrefs.SetInt("Music", 0);
                    sound.SendMessage("Stop_Background");
                    sound.SendMessage("Play_FxSound");
                }
            }
        }

        // Turning effects on plays a click afterwards; turning them off plays none.
        GUI.skin = skin3;
        if (PlayerPrefs.GetInt("FX") == 0)
        {
            if (!exitdialogue)
            {
                if (GUI.Button(new Rect(310f, 650f, 165f, 119f), string.Empty))
                {
                    PlayerPrefs.SetInt("FX", 1);
                    sound.SendMessage("Play_FxSound");
                }
            }
        }

        GUI.skin = skin4;
        if (PlayerPrefs.GetInt("FX") == 1)
        {
            if (!exitdialogue)
            {
                if (GUI.Button(new Rect(310f, 650f, 165f, 119f), string.Empty))
                    PlayerPrefs.SetInt("FX", 0);
            }
        }

        GUI.skin = skin5;
        if (!exitdialogue)
        {
            // Plays the click sound, then opens an external page through Application.OpenURL.
            if (GUI.Button(new Rect(510f, 650f, 165f, 119f), string.Empty))
            {
                sound.SendMessage("Play_FxSound");
                Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
            }
        }

        GUI.skin = skin6;
        if (!exitdialogue)
        {
            if (GUI.Button(new Rect(710f, 650f, 165f, 119f), string.Empty))
            {
                sound.SendMessage("Play_FxSound");
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
            }
        }

        // The dialog is centred on (512, 384). Its background sits at (262, 259) with size
        // 500x250, Yes at x = 312 and No at x = 552, both at y = 384. It is drawn last so it sits
        // on top.
        if (exitdialogue)
        {
            GUI.DrawTexture(new Rect(originalWidth / 2 - 250, originalHeight / 2 - 125, 500f, 250f), exitbg);
            if (GUI.Button(new Rect(originalWidth / 2 - 200, originalHeight / 2, 150f, 100f), string.Empty, yesstyle))
                Application.Quit();
            if (GUI.Button(new Rect(originalWidth / 2 + 40, originalHeight / 2, 150f, 100f), string.Empty, nostyle))
                exitdialogue = false;
        }

        GUI.matrix = svMat;
    }

    public virtual System.Collections.IEnumerator waitforsound()
    {
        sound.SendMessage("Play_FxSound");
        yield return new WaitForSeconds(1f);
    }

    public virtual void Main()
    {
    }
}
