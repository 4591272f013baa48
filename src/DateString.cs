/*
 * Fills three UI Text fields once at startup with fixed tab-separated rows, each row stamped with
 * the current local date. Start builds day first, then the three strings from it, logs text2, and
 * assigns text1, text2 and text3 to Text2ToSet1, Text2ToSet2 and Text2ToSet3 in that order, so all
 * three Text references must be set in the Inspector before Start runs.
 */
using System;

using UnityEngine;
using UnityEngine.UI;

public class DateString : MonoBehaviour
{
    public string day;
    public string text1;
    public string text2;
    public string text3;

    public Text Text2ToSet1;
    public Text Text2ToSet2;
    public Text Text2ToSet3;

    // Use this for initialization
    void Start()
    {
        // Local clock, formatted as a four-digit year, month and day joined by hyphens; it is
        // computed once, so the rows are not refreshed if the scene stays open past midnight.
        day = System.DateTime.Now.ToString("yyyy-MM-dd");
        text1 = "129-55\t\t\t\t\t\tCP2D/AS-3 Double Blood Bag\t\t\t\t\t\t\t\t\tOK\t\t\t\t\t\t\t\t\t\t\t" + day + "\t\t\t\t\tMGR " +
"\n129-53\t\t\t\t\t\tCP2D/AS-3 Double Blood Bag\t\t\t\t\t\t\t\t\tOK\t\t\t\t\t\t\t\t\t\t\t" + day + "\t\t\t\t\tMGR " +
"\n129-52\t\t\t\t\t\tCP2D/AS-3 Double Blood Bag\t\t\t\t\t\t\t\t\tOK\t\t\t\t\t\t\t\t\t\t\t" + day + "\t\t\t\t\tMGR";
        // Differs from text3 only in its first row, which has extra tabs where the other rows have
        // OK.
        text2 = "129-62\t\t\t\t\t\tCP2D/AS-3 Double Blood Bag\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t" + day + "\t\t\t\t\tMGR " +
"\n129-55\t\t\t\t\t\tCP2D/AS-3 Double Blood Bag\t\t\t\t\t\t\t\t\tOK\t\t\t\t\t\t\t\t\t\t\t" + day + "\t\t\t\t\tMGR " +
"\n129-53\t\t\t\t\t\tCP2D/AS-3 Double Blood Bag\t\t\t\t\t\t\t\t\tOK\t\t\t\t\t\t\t\t\t\t\t" + day + "\t\t\t\t\tMGR " +
"\n129-52\t\t\t\t\t\tCP2D/AS-3 Double Blood Bag\t\t\t\t\t\t\t\t\tOK\t\t\t\t\t\t\t\t\t\t\t" + day + "\t\t\t\t\tMGR";
        text3 = "129-62\t\t\t\t\t\tCP2D/AS-3 Double Blood Bag\t\t\t\t\t\t\t\t\tOK\t\t\t\t\t\t\t\t\t\t\t" + day + "\t\t\t\t\tMGR " +
"\n129-55\t\t\t\t\t\tCP2D/AS-3 Double Blood Bag\t\t\t\t\t\t\t\t\tOK\t\t\t\t\t\t\t\t\t\t\t" + day + "\t\t\t\t\tMGR " +
"\n129-53\t\t\t\t\t\tCP2D/AS-3 Double Blood Bag\t\t\t\t\t\t\t\t\tOK\t\t\t\t\t\t\t\t\t\t\t" + day + "\t\t\t\t\tMGR " +
"\n129-52\t\t\t\t\t\tCP2D/AS-3 Double Blood Bag\t\t\t\t\t\t\t\t\tOK\t\t\t\t\t\t\t\t\t\t\t" + day + "\t\t\t\t\tMGR";
        Debug.Log(text2);
        Text2ToSet1.text = text1;
        Text2ToSet2.text = text2;
        Text2ToSet3.text = text3;
    }

    // Update is called once per frame
    void Update()
    {

    }


}
