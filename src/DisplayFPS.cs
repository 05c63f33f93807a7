/*
 * Shows a frame rate in the attached GUIText, averaged over each updateInterval, and disables
 * itself if no GUIText is present.
 */
using UnityEngine;

[System.Serializable]
public class DisplayFPS : MonoBehaviour
{
    public float updateInterval;
    private float accum;
    private int frames;
    private float timeleft;
    public DisplayFPS()
    {
        updateInterval = 0.5f;
    }

    public virtual void Start()
    {
        if (!GetComponent<GUIText>())
        {
            print("FramesPerSecond needs a GUIText component!");
            enabled = false;
        }
        else
        {
            timeleft = updateInterval;
        }
    }


    public virtual void Update()
    {
        timeleft -= Time.deltaTime;
        // Sums per-frame rates scaled by timeScale; with 0.02 s frames and timeScale 1, 25 frames
        // add up to 1250 and the display shows 50.00.
        accum += Time.timeScale / Time.deltaTime;
        frames++;
        // Interval ended - update GUI text and start new interval
        if (!(timeleft > 0))
        {
            GetComponent<GUIText>().text = (string.Empty + (accum / frames).ToString("f2"));
            timeleft = updateInterval;
            accum = 0;
            frames = 0;
        }
    }
}
