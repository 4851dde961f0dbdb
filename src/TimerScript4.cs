/*
 * Counts down 118 seconds from Awake, draws the remaining time as a label whose left edge sits at
 * half the screen width, and loads scene 8 when it runs out.
 */
using System;
using System.Runtime;
[System.Serializable]
public class TimerScript4 : UnityEngine.MonoBehaviour
{
    private float goalTime;
    private float totalTime;
    public string textTime;
    public UnityEngine.GUIStyle TextStyle;
    public TimerScript4()
    {
        this.totalTime = 118f;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Awake()
    {
        this.goalTime = UnityEngine.Time.time + this.totalTime;
    }

    public virtual void OnGUI()
    {
        float timeLeft = this.goalTime - UnityEngine.Time.time;
        int minutes = (int)(timeLeft / 60);
        int seconds = (int)(timeLeft % 60);
        // Hundredths range from 0 to 99 but are formatted with three digits, so 118 seconds first
        // shows as 01:58:000.
        int hundredths = (int)(timeLeft * 100 % 100);
        this.textTime = string.Format("{0:00}:{1:00}:{2:000}", minutes, seconds, hundredths);
        UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2, 50, 100, 30), this.textTime, this.TextStyle);
        if (minutes == 0 && seconds == 0)
        {
            UnityEngine.Application.LoadLevel(8);
        }
    }

    public virtual void Main()
    {
    }
}
