/*
 * Keeps the right and left scores in static counters that Ball raises through Rightwin and
 * Leftwin. Each frame it writes them into the attached Text as "left - right", and Start sets both
 * to zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreManger : MonoBehaviour
{
    public static int rps;
    public static int lps;
    private Text score;
    private void Start()
    {
        score = GetComponent<Text>();
        rps = 0;
        lps = 0;
        score.text = lps + " - " + rps;
    }
    private void Update()
    {
        score.text = "" + lps + " - " + rps;
    }
    public static void Rightwin()
    {
        rps = rps+1;
    }
    public static void Leftwin()
    {
        lps = lps + 1;
    }
    public static void restart()
    {
        lps = 0;
        rps = 0;
    }
}
