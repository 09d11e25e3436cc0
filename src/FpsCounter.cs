/*
 * Measures the frame rate while the scene runs and, after Stop, draws a results table of every run
 * stored so far. Each OnGUI call samples 1/smoothDeltaTime into a ring buffer of smoothingSteps
 * entries for the live min, max and average labels. It also adds the sample to a list that keeps
 * the whole run. Stop reduces that list to one FpsData row in the static tests list, which
 * outlives the component so later runs add columns. It then pauses through DelayedStop five
 * seconds later.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;
using System.Collections;
using P31.RestKit.Model;


public class FpsCounter : MonoBehaviour{

    /// <summary>
    /// This is the size of the ring buffer. It must be at least 1, because Start sizes fps with it
    /// and StoreFps wraps the index modulo it.
    /// </summary>
    public int smoothingSteps;
    private List<float> frameRate;
    private float[] fps;
    private int fpsIndex;

    /// <summary>
    /// Start sets this to the most recently started counter.
    /// </summary>
    public static FpsCounter instance;

    public GUIStyle textStyle;
    public GUIStyle resultStyle;

    /// <summary>
    /// The number of the current run: the results table column its figures take.
    /// </summary>
    private static int run;
    private bool stopped;

    private struct FpsData
    {
        public float avgFps;
        public float lowFps;
        public float highFps;

        public FpsData(float avgFps, float lowFps, float highFps)
        {
            this.avgFps = avgFps;
            this.lowFps = lowFps;
            this.highFps = highFps;
        }
    }
    /// <summary>
    /// This list is static, so finished runs stay while the class is loaded. Start creates it only
    /// when it is null.
    /// </summary>
    private static List<FpsData> tests = null;

    void Start()
    {
        
        if (tests == null)
        {
            tests = new List<FpsData>();
        }
        instance = this;
        // The run number is one past the stored runs, so with two results already stored this run
        // is 3.
        run = tests.Count + 1;
        fpsIndex = 0;
        fps = new float[smoothingSteps];
        frameRate = new List<float>();
    }


    /// <summary>
    /// Writes the sample into the current ring slot and advances the index with wraparound; with 4
    /// steps, index 3 goes to 0. It also appends the sample to the full-run list that Stop reduces.
    /// </summary>
    void StoreFps(float frames)
    {
        fps[fpsIndex] = frames;
        fpsIndex = ++fpsIndex % smoothingSteps;
        frameRate.Add(frames);
    }

    /// <summary>
    /// Rounds the run's average, lowest and highest samples to two decimals and stores them as one
    /// row. For example, 59.876 becomes 5988, then 59.88.
    /// </summary>
    public void Stop()
    {
        stopped = true;
        // Average, Min and Max throw on an empty list: StoreFps adds a sample each OnGUI.
        tests.Add(new FpsData(Mathf.RoundToInt(frameRate.Average()*100)/100f,Mathf.RoundToInt(frameRate.Min()*100)/100f,Mathf.RoundToInt(frameRate.Max()*100)/100f));

        // The behaviour stays enabled: OnGUI keeps running and draws the results table below.
        StartCoroutine(DelayedStop());
    }

    private IEnumerator DelayedStop()
    {
        yield return new WaitForSeconds(5f);

        // Debug.Break pauses the editor.
        Debug.Break();
    }

    void OnGUI()
    {
        // OnGUI runs once per GUI event, so a frame can add several samples. A smoothDeltaTime of
        // 0.0167 gives about 59.9, which rounds to 60.
        float frames = Mathf.RoundToInt(1 / Time.smoothDeltaTime);
        GUI.Label(new Rect(Screen.width - 200, 0, 200, 30), "FPS: " + frames, textStyle);
        StoreFps(frames);

        // An index of 0 after a store means the buffer just wrapped and every slot is filled, so
        // all smoothingSteps samples are used. Otherwise only the first fpsIndex slots, which hold
        // this lap's samples, are read.
        if (fpsIndex == 0)
        {
            float max = fps[0];
            float min = fps[0];
            float avg = fps[0];
            for (int i = 1; i < smoothingSteps; ++i)
            {
                avg += fps[i];
                max = Mathf.Max(max, fps[i]);
                min = Mathf.Min(min, fps[i]);
            }
            GUI.Label(new Rect(Screen.width - 200, 30, 200, 90), "Min: " + Mathf.RoundToInt(min), textStyle);
            GUI.Label(new Rect(Screen.width - 200, 55, 200, 90), "Max: " + Mathf.RoundToInt(max), textStyle);
            GUI.Label(new Rect(Screen.width - 200, 80, 200, 90), "Avg: " + Mathf.RoundToInt(avg / smoothingSteps), textStyle);
            GUI.Label(new Rect(Screen.width - 200, 105, 200, 90), "Run: " + run, textStyle);
        }
        else {
            float max = fps[0];
            float min = fps[0];
            float avg = fps[0];
            for (int i = 1; i < fpsIndex; ++i)
            {
                avg += fps[i];
                max = Mathf.Max(max, fps[i]);
                min = Mathf.Min(min, fps[i]);
            }
            GUI.Label(new Rect(Screen.width - 200, 30, 200, 90), "Min: " + Mathf.RoundToInt(min), textStyle);
            GUI.Label(new Rect(Screen.width - 200, 55, 200, 90), "Max: " + Mathf.RoundToInt(max), textStyle);
            GUI.Label(new Rect(Screen.width - 200, 80, 200, 90), "Avg: " + Mathf.RoundToInt(avg / fpsIndex), textStyle);
            GUI.Label(new Rect(Screen.width - 200, 105, 200, 90), "Run: " + run, textStyle);
        }

        // Once stopped, the results table is drawn over the live labels on every call.
        if (stopped) {

            if (tests.Count == 0)
            {
                GUI.Label(new Rect(0, 0, Screen.width, Screen.height), "No tests performed", resultStyle);
                return;
            }
            // On a screen 1000 pixels wide, the header starts at x 350 and the row names sit one
            // column to the left at 200. The run columns start at 650 and step right by 150.
            int x = (Screen.width - 300) / 2;
            int width = 150;
            GUI.Label(new Rect(x, 0, 300, 60), "Final results", resultStyle);
            GUI.Label(new Rect(x, 60, width, 30), "Run", resultStyle);
            GUI.Label(new Rect(x - width, 90, width, 30), "Avg fps", resultStyle);
            GUI.Label(new Rect(x - width, 120, width, 30), "Min fps", resultStyle);
            GUI.Label(new Rect(x - width, 150, width, 30), "Max fps", resultStyle);
            x += 300;
            // These sums over all runs are divided by the run count for the averages column.
            float minFps = 0;
            float maxFps = 0;
            float avgFps = 0;
            for (int i = 0; i < tests.Count; i++)
            {
                GUI.Label(new Rect(x, 60, width, 30), (i+1).ToString(), resultStyle);
                GUI.Label(new Rect(x, 90, width, 30), tests[i].avgFps.ToString(), resultStyle);
                GUI.Label(new Rect(x, 120, width, 30), tests[i].lowFps.ToString(), resultStyle);
                GUI.Label(new Rect(x, 150, width, 30), tests[i].highFps.ToString(), resultStyle);
                x += width;
                minFps += tests[i].lowFps;
                maxFps += tests[i].highFps;
                avgFps += tests[i].avgFps;
            }

             
            // The averages column goes back to x 350, under the "avg" header, between the row
            // names and the first run.
            x = (Screen.width - 300)/2;
            GUI.Label(new Rect(x, 60, width, 30), "avg", resultStyle);
            GUI.Label(new Rect(x, 90, width, 30), (avgFps/tests.Count).ToString(), resultStyle);
            GUI.Label(new Rect(x, 120, width, 30), (minFps / tests.Count).ToString(), resultStyle);
            GUI.Label(new Rect(x, 150, width, 30), (maxFps / tests.Count).ToString(), resultStyle);
            
            x = (Screen.width - 300) / 2;
            // On a screen 1000 pixels wide, deltaX is 500 − 350 = 150, so the spread labels sit at
            // 150 and the run columns start at 350.
            int deltaX = Screen.width / 2 - x;
            GUI.Label(new Rect(deltaX, Screen.height / 2, width, 30), "Min Δ", resultStyle);
            GUI.Label(new Rect(deltaX, Screen.height / 2 + 30, width, 30), "Max Δ", resultStyle);
            GUI.Label(new Rect(deltaX, Screen.height / 2 + 60, width, 30), "Avg Δ", resultStyle);
            for (int i = 0; i < tests.Count; i++)
            {
                // Each run's spreads are cast to int, which drops the fraction: 61.9 − 40.2 = 21.7
                // shows as 21.
                GUI.Label(new Rect(x, Screen.height / 2 + 30, width, 30), ((int)(tests[i].highFps - tests[i].lowFps)).ToString(), resultStyle);
                GUI.Label(new Rect(x, Screen.height / 2, width, 30), ((int)(tests[i].avgFps - tests[i].lowFps)).ToString(), resultStyle);
                GUI.Label(new Rect(x, Screen.height / 2 + 60, width, 30), ((int)(tests[i].highFps - tests[i].avgFps)).ToString(), resultStyle);
                
                x += width;
            }
            // The cast happens before the division, so this is integer division: a summed spread
            // of 31 over 2 runs shows 15.
            GUI.Label(new Rect(x, Screen.height / 2 + 30, width, 30), ((int)(maxFps - minFps) / tests.Count).ToString(), resultStyle);
            GUI.Label(new Rect(x, Screen.height / 2 , width, 30), ((int)(avgFps - minFps) / tests.Count).ToString(), resultStyle);
            GUI.Label(new Rect(x, Screen.height / 2 + 60, width, 30), ((int)(maxFps - avgFps) / tests.Count).ToString(), resultStyle);

        }
    }
}
