/*
 * Echoes keyboard text input into this GameObject's Text and clears it once more than 80
 * characters have been typed.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreText : MonoBehaviour
{
    private Text gt;
    public int count;
  

    // Use this for initialization
    void Start()
    {
        // The Text must be on the same GameObject, since GetComponent returns null otherwise.
        gt = this.GetComponent<Text>();
        gt.text = "";
       count = 0;

       
    }

    // Update is called once per frame
    void Update()
    {
        string keysPressed = Input.inputString;
        foreach (char c in keysPressed)
        {
            gt.text += c.ToString();

                   // convert keeps the last non-empty text and count is its length; for example,
                   // the 81st character makes count 81 and clears the display.
                   if (gt.text != "") {
            convert = gt.text;
                   }
                   count = convert.Length;


            if (count > 80)
            {
                gt.text = "";
            }
        }
    }

    public string convert = string.Empty;

}
