/*
 * Counts down 75 seconds from Awake, draws the remaining time as a label, and loads scene 8 when
 * it runs out. Awake fixes the goal on the game clock, and each OnGUI pass derives the display
 * from that goal.
 */
using System;
using System.Runtime;
[System.Serializable]
public class TimerScript3 : UnityEngine.MonoBehaviour
{
    private float goalTime;
    private float totalTime;
    public string textTime;
    public UnityEngine.GUIStyle TextStyle;
    public TimerScript3()
    {
        this.totalTime = 75f;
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
        int hundredths = (int)(timeLeft * 100 % 100);
        this.textTime = string.Format("{0:00}:{1:00}:{2:000}", minutes, seconds, hundredths);
        UnityEngine.GUI.Label(new UnityEngine.Rect(400, 25, 100, 30), this.textTime, this.TextStyle);
        // The casts truncate toward zero, so this holds for any timeLeft above -1 and below 1,
        // which is before the clock goes negative.
        if (minutes == 0 && seconds == 0)
        {
            UnityEngine.Application.LoadLevel(8);
        }
    }

    public virtual void Main()
    {
    }
}
