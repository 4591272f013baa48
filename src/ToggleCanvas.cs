/*
 * Drives a multi-step screen from keyboard text input: characters gather in Code each frame, a
 * nine-character entry is parsed into BloodInt, and a following "OK" either confirms it or resets.
 * Each state is shown by switching fixed sets of GameObjects on and off. InitData,
 * SetIndicatorString, SetOK and ManuellIt each write the whole set, so the last one called decides
 * the layout. Escape and the ResetAll2 button return everything to the start state.
 */
using UnityEngine;
using UnityEngine.UI;

public class ToggleCanvas : MonoBehaviour
{
    public GameObject[] TextLeft = new GameObject[3];
    public GameObject[] RectTopLeft = new GameObject[2];
    public GameObject[] RectDownLeft = new GameObject[2];
    public GameObject[] RectTopRight = new GameObject[2];
    public GameObject[] RectDownRight = new GameObject[2];
    public GameObject[] CircLeft = new GameObject[2];
    public GameObject[] CircRight = new GameObject[2];
    public GameObject DynTextMain;

    /// <summary>
    /// Characters typed since the last clear; it is set to null or "" when cleared, and in C# null
    /// + "x" gives "x", so appending works after either.
    /// </summary>
    public string Code;
    public int BloodInt;
    public string IndicatorString;
    public int count;
    public int CountLenght = 9;
    /// <summary>
    /// BloodInt must be greater than this for "OK" to confirm; for example, 123456789 passes, while
    /// 000000042, parsed as 42, does not.
    /// </summary>
    public int BloddIntNumer = 10000000;

    public Button ResetAll2;
    public Button Manuell;
    // Start is called before the first frame update
    void Start()
    {
        InitData();
        ResetAll2.GetComponent<Button>().onClick.AddListener(ResetIt);
        Manuell.GetComponent<Button>().onClick.AddListener(ManuellIt);
    }

    // Update is called once per frame
    void Update()
    {

        if (Input.GetKeyDown(KeyCode.Escape)) {
            ResetIt();
        }

        string keysPressed = Input.inputString;
        foreach (char c in keysPressed)
        {
            Code += c.ToString();
            count = Code.Length;

            // After nine characters, for example "123456789", the entry is parsed. The
            // IndicatorString check stops this after a confirmation, so the tenth character then
            // reaches the clearing branch.
            if (count == CountLenght && IndicatorString != "OK")
            {
                SetIndicatorString();
            }
            else if (Code == "OK" && BloodInt > BloddIntNumer)
            {
                // Code equals "OK" only when those are the two characters typed right after a
                // parse cleared Code. If the entry is at or below the threshold, "OK" stays in
                // Code and grows until it is cleared.
                SetOK();
            }
            else if (Code == "OK" && BloodInt == 0) {
                // "OK" with no parsed entry (BloodInt 0 after a reset or clear) returns to the
                // start layout.
                ResetIt();
            }
            else if (count > CountLenght)
            {
                // Too many characters without a match: all input state is dropped, but the current
                // layout stays.
                BloodInt = 0;
                IndicatorString = null;
                Code = null;
                count = 0;
            }
        }


        GUI.FocusControl(null);



    }

    /// <summary>
    /// Start layout; it indexes TextLeft up to 2 and the other arrays up to 1, so each array needs
    /// that many assigned objects.
    /// </summary>
    private void InitData()
    {
        DynTextMain.SetActive(false);
        TextLeft[0].SetActive(true);
        TextLeft[1].SetActive(false);
        TextLeft[2].SetActive(false);
        RectTopLeft[0].SetActive(false);
        RectTopLeft[1].SetActive(true);
        RectDownLeft[0].SetActive(true);
        RectDownLeft[1].SetActive(false);
        RectTopRight[0].SetActive(true);
        RectTopRight[1].SetActive(false);
        RectDownRight[0].SetActive(true);
        RectDownRight[1].SetActive(false);
        CircLeft[0].SetActive(true);
        CircLeft[1].SetActive(false);
        CircRight[0].SetActive(true);
        CircRight[1].SetActive(false);
    }

    private void SetIndicatorString()
    {
        // Nine digits always fit in an int, but a non-digit makes int.Parse throw FormatException,
        // and Code is then not cleared.
        BloodInt = int.Parse(Code);
        Code = null;

        DynTextMain.SetActive(true);
        TextLeft[0].SetActive(false);
        TextLeft[1].SetActive(true);
        TextLeft[2].SetActive(false);
        RectTopLeft[0].SetActive(true);
        RectTopLeft[1].SetActive(false);
        RectDownLeft[0].SetActive(false);
        RectDownLeft[1].SetActive(true);
        RectTopRight[0].SetActive(true);
        RectTopRight[1].SetActive(false);
        RectDownRight[0].SetActive(true);
        RectDownRight[1].SetActive(false);
        CircLeft[0].SetActive(false);
        CircLeft[1].SetActive(true);
        CircRight[0].SetActive(true);
        CircRight[1].SetActive(false);
    }

    private void SetOK() {
        // Code is "OK" here, so IndicatorString becomes "OK", which blocks further parsing until
        // ResetIt or the clearing branch resets it.
        IndicatorString = Code;
        Code = null;

        DynTextMain.SetActive(true);
        TextLeft[0].SetActive(false);
        TextLeft[1].SetActive(false);
        TextLeft[2].SetActive(true);
        RectTopLeft[0].SetActive(true);
        RectTopLeft[1].SetActive(false);
        RectDownLeft[0].SetActive(true);
        RectDownLeft[1].SetActive(false);
        RectTopRight[0].SetActive(false);
        RectTopRight[1].SetActive(true);
        RectDownRight[0].SetActive(true);
        RectDownRight[1].SetActive(false);
        CircLeft[0].SetActive(false);
        CircLeft[1].SetActive(true);
        CircRight[0].SetActive(false);
        CircRight[1].SetActive(true);

    }


    /// <summary>
    /// Manual layout; it changes only visibility, not Code, BloodInt or IndicatorString, so typed
    /// input keeps following the same rules.
    /// </summary>
    private void ManuellIt() {

        DynTextMain.SetActive(true);
        TextLeft[0].SetActive(false);
        TextLeft[1].SetActive(false);
        TextLeft[2].SetActive(true);
        RectTopLeft[0].SetActive(true);
        RectTopLeft[1].SetActive(false);
        RectDownLeft[0].SetActive(true);
        RectDownLeft[1].SetActive(false);
        RectTopRight[0].SetActive(true);
        RectTopRight[1].SetActive(false);
        RectDownRight[0].SetActive(false);
        RectDownRight[1].SetActive(true);
        CircLeft[0].SetActive(false);
        CircLeft[1].SetActive(true);
        CircRight[0].SetActive(false);
        CircRight[1].SetActive(true);

        GUI.FocusControl(null);
    }



    /// <summary>
    /// Full return to the start state, reached from Escape, the ResetAll2 button or "OK" with
    /// BloodInt 0; Code becomes "" here, where the other paths use null.
    /// </summary>
    private void ResetIt()
    {
        Debug.Log("You have clicked the button!");
        InitData();
        BloodInt = 0;
        IndicatorString = null;
        count = 0;
        Code = "";
        GUI.FocusControl(null);
    }
}
