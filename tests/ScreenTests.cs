// The screen's jobs, through the example's scene: the scripts joined as the program joins them.
using System;
using System.Linq;
using UnityEngine.UI;
using Xunit;

public class ScreenTests
{
    /// <summary>
    /// Names of the row entries and DynTextMain that are shown, in layout order, for each state:
    /// First at start and after a reset, Scanned once a code is read, Confirmed after OK, and
    /// Manual after a click on Manuell. Each row shows exactly one entry, and DynTextMain appears
    /// only after the first screen is left.
    /// </summary>
    private const string First = "TextLeft[0] RectTopLeft[1] RectDownLeft[0] RectTopRight[0] RectDownRight[0] CircLeft[0] CircRight[0]";
    private const string Scanned = "TextLeft[1] RectTopLeft[0] RectDownLeft[1] RectTopRight[0] RectDownRight[0] CircLeft[1] CircRight[0] DynTextMain";
    private const string Confirmed = "TextLeft[2] RectTopLeft[0] RectDownLeft[0] RectTopRight[1] RectDownRight[0] CircLeft[1] CircRight[1] DynTextMain";
    private const string Manual = "TextLeft[2] RectTopLeft[0] RectDownLeft[0] RectTopRight[0] RectDownRight[1] CircLeft[1] CircRight[1] DynTextMain";

    /// <summary>
    /// Builds a fresh scene with DestroyIt 0, whose constructor has already run every Start, then
    /// plays each string as one frame, so Play() with no frames gives the scene just after Start.
    /// </summary>
    private static Scene Play(params string[] frames)
    {
        Scene scene = new Scene(0);
        foreach (string frame in frames)
        {
            scene.Frame(frame);
        }
        return scene;
    }

    // The objects that ToggleCanvas shows and hides, as shown now
    private static string Screen(Scene scene)
    {
        // Keeps the entries made by Fill, whose names end in a bracketed index, plus DynTextMain;
        // the buttons and script holders such as ScoreText are left out.
        return string.Join(" ", scene.objects.Where(o => o.activeSelf && (o.name.EndsWith("]") || o.name == "DynTextMain")).Select(o => o.name));
    }

    private static string TextOf(Scene scene, string name)
    {
        return scene.Find(name).GetComponent<Text>().text;
    }

    [Fact]
    public void ScanThenOkConfirmsTheBag()
    {
        // The code arrives over two frames, so the typed characters must add up across frames
        // before 123456789 is read.
        Scene scene = Play("1234", "56789");
        Assert.Equal(Scanned, Screen(scene));
        Assert.Equal(123456789, scene.canvas.BloodInt);
        scene.Frame("OK");
        Assert.Equal(Confirmed, Screen(scene));
        Assert.Equal("OK", scene.canvas.IndicatorString);
    }

    [Fact]
    public void ManuellClickShowsTheManualScreen()
    {
        Assert.Equal(Manual, Screen(Play("[Manuell]")));
    }

    [Theory]
    [InlineData("[ResetAll2]")]
    [InlineData("[Escape]")]
    public void ResetBringsBackTheFirstScreen(string reset)
    {
        // Nine digits enter a whole code in one frame; the next frame resets through either the
        // ResetAll2 button or the Escape key, and both must bring back the first screen with
        // BloodInt 0 and an empty Code.
        Scene scene = Play("123456789", reset);
        Assert.Equal(First, Screen(scene));
        Assert.Equal(0, scene.canvas.BloodInt);
        Assert.Equal("", scene.canvas.Code);
    }

    [Fact]
    public void CodeRules()
    {
        // OK with no code resets
        Scene scene = Play("[Manuell]", "OK");
        Assert.Equal(First, Screen(scene));
        Assert.Equal("", scene.canvas.Code);

        // A code of 10000000 or less is not confirmed
        scene = Play("010000000", "OK");
        Assert.Equal(Scanned, Screen(scene));
        Assert.Null(scene.canvas.IndicatorString);

        // After OK, the 10th character of a new code clears it
        scene = Play("123456789", "OK", "123456789");
        Assert.Equal("OK", scene.canvas.IndicatorString);
        scene.Frame("0");
        Assert.Equal(0, scene.canvas.BloodInt);
        Assert.Null(scene.canvas.IndicatorString);
        Assert.Null(scene.canvas.Code);
    }

    [Fact]
    public void BagListsAreDatedToday()
    {
        Scene scene = Play();
        string day = DateTime.Now.ToString("yyyy-MM-dd");
        string[][] lists = { TextOf(scene, "TextLeft[0]").Split('\n'), TextOf(scene, "TextLeft[1]").Split('\n'), TextOf(scene, "TextLeft[2]").Split('\n') };
        // The three DateString texts hold three, four and four lines, and each line carries
        // today's date as yyyy-MM-dd.
        Assert.Equal(new[] { 3, 4, 4 }, lists.Select(rows => rows.Length));
        Assert.All(lists.SelectMany(rows => rows), row => Assert.Contains(day, row));
        Assert.StartsWith("129-62", lists[1][0]);
        Assert.DoesNotContain("OK", lists[1][0]);
        Assert.StartsWith("129-62", lists[2][0]);
        Assert.Contains("OK", lists[2][0]);
    }

    [Fact]
    public void TypedKeysShowUntilThe81stCharacter()
    {
        Scene scene = Play("12", "ab");
        Assert.Equal("12ab", TextOf(scene, "ScoreText"));
        // Four characters plus 76 make exactly 80, which still shows; the next frame's single
        // character makes 81 and empties the text.
        scene.Frame(new string('x', 76));
        Assert.Equal(80, TextOf(scene, "ScoreText").Length);
        scene.Frame("y");
        Assert.Equal("", TextOf(scene, "ScoreText"));
    }

    [Theory]
    [InlineData(2, false)]
    [InlineData(1, true)]
    public void DestroyItTwoHidesMichi(int destroyIt, bool shown)
    {
        // The constructor hands destroyIt to HidItem and runs Start; one empty frame then runs
        // every active object's Update before Michi is checked.
        Scene scene = new Scene(destroyIt);
        scene.Frame("");
        Assert.Equal(shown, scene.Find("Michi").activeSelf);
    }
}
