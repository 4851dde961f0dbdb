/*
 * Draws a level-select screen of six buttons in two rows of three, laid out on a fixed 800 by 480
 * grid that is scaled to the screen. Start reads one unlock flag for each later level from
 * PlayerPrefs. Each OnGUI pass then chooses, per level, between a locked button that does nothing
 * (flag 0) and an unlocked button with a swapped style that loads that level's scene (flag 1). The
 * first level is always playable, and Escape in Update returns to scene 0.
 */
using System;
using System.Runtime;
using UnityEngine;

[System.Serializable]
public class levelSelection : UnityEngine.MonoBehaviour
{
    public UnityEngine.GUIStyle level1;
    public UnityEngine.GUIStyle level2;
    public UnityEngine.GUIStyle level3;
    public UnityEngine.GUIStyle level4;
    public UnityEngine.GUIStyle level5;
    public UnityEngine.GUIStyle level6;
    public UnityEngine.GUIStyle level1_texture;
    public UnityEngine.GUIStyle level3_texture;
    public UnityEngine.GUIStyle level4_texture;
    public UnityEngine.GUIStyle level5_texture;
    public UnityEngine.GUIStyle level6_texture;
    public int count;
    public UnityEngine.GUIStyle cameraStyle;
    public UnityEngine.GameObject loading;
    public UnityEngine.GameObject menu_bg;
    /// <summary>
    /// These are the unlock flags for levels 2 to 6, filled once in Start. Only the values 0 and 1
    /// draw a button, so any other value leaves that slot empty.
    /// </summary>
    public int round2;
    public int round3;
    public int round4;
    public int round5;
    public int round6;
    public levelSelection()
    {
        this.count = 1;
    }

    public virtual void Update()
    {
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
        {
            UnityEngine.Application.LoadLevel(0);
        }
    }

    public virtual void Start()
    {
        // Level 2's flag is read from the "High Score" key. GetInt yields 0 for a missing key, so
        // with no saved flags, levels 2 to 6 all show as locked.
        this.round2 = UnityEngine.PlayerPrefs.GetInt("High Score");
        this.round3 = UnityEngine.PlayerPrefs.GetInt("Level3");
        this.round4 = UnityEngine.PlayerPrefs.GetInt("Level4");
        this.round5 = UnityEngine.PlayerPrefs.GetInt("Level5");
        this.round6 = UnityEngine.PlayerPrefs.GetInt("Level6");
    }

    public virtual void OnGUI()
    {
        float scaleX = UnityEngine.Screen.width / 800F;
        float scaleY = UnityEngine.Screen.height / 480F;
        // Scales GUI coordinates so that every rect below is in the 800×480 layout. On a 1600×960
        // screen both factors are 2, and the rect at x 340 spans pixels 680 to 940.
        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity, new UnityEngine.Vector3(scaleX, scaleY, 1));
        // RepeatButton reports true on every frame it is held down. The Button used for level 2
        // fires only once per click.
        if (UnityEngine.GUI.RepeatButton(new UnityEngine.Rect(100, 60, 130, 150), String.Empty, this.level1))
        {
            UnityEngine.Application.LoadLevel(2);
        }

        if (this.round2 == 0 && UnityEngine.GUI.Button(new UnityEngine.Rect(340, 60, 130, 150), String.Empty, this.level2))
        {
        }

        if (this.round2 == 1)
        {
            // The swap is written back to the field, so the original locked style is lost for this
            // component from then on. Level 2 reuses level1_texture as its unlocked style.
            this.level2 = this.level1_texture;
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(340, 60, 130, 150), String.Empty, this.level2))
            {
                UnityEngine.Application.LoadLevel(3);
            }
        }

        if (this.round3 == 0)
        {
            if (UnityEngine.GUI.RepeatButton(new UnityEngine.Rect(570, 60, 130, 150), String.Empty, this.level3))
            {
            }
        }

        if (this.round3 == 1)
        {
            this.level3 = this.level3_texture;
            if (UnityEngine.GUI.RepeatButton(new UnityEngine.Rect(570, 60, 130, 150), String.Empty, this.level3))
            {
                UnityEngine.Application.LoadLevel(4);
            }
        }

        if (this.round4 == 0 && UnityEngine.GUI.RepeatButton(new UnityEngine.Rect(100, 270, 130, 150), String.Empty, this.level4))
        {
        }

        if (this.round4 == 1)
        {
            this.level4 = this.level4_texture;
            if (UnityEngine.GUI.RepeatButton(new UnityEngine.Rect(100, 270, 130, 150), String.Empty, this.level4))
            {
                UnityEngine.Application.LoadLevel(5);
            }
        }

        if (this.round5 == 0 && UnityEngine.GUI.RepeatButton(new UnityEngine.Rect(340, 270, 130, 150), String.Empty, this.level5))
        {
        }

        if (this.round5 == 1)
        {
            this.level5 = this.level5_texture;
            if (UnityEngine.GUI.RepeatButton(new UnityEngine.Rect(340, 270, 130, 150), String.Empty, this.level5))
            {
                UnityEngine.Application.LoadLevel(6);
            }
        }

        if (this.round6 == 0 && UnityEngine.GUI.RepeatButton(new UnityEngine.Rect(570, 270, 130, 150), String.Empty, this.level6))
        {
        }

        if (this.round6 == 1)
        {
            this.level6 = this.level6_texture;
            if (UnityEngine.GUI.RepeatButton(new UnityEngine.Rect(570, 270, 130, 150), String.Empty, this.level6))
            {
                UnityEngine.Application.LoadLevel(7);
            }
        }
    }

    public virtual void Main()
    {
    }
}
