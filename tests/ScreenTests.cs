// The screen's jobs, through the example's scene: the scripts joined as the program joins them.
using System.Linq;
using Xunit;

public class ScreenTests
{
    private const string Scanned = "TextLeft[1] RectTopLeft[0] RectDownLeft[1] RectTopRight[0] RectDownRight[0] CircLeft[1] CircRight[0] DynTextMain";
    private const string Confirmed = "TextLeft[2] RectTopLeft[0] RectDownLeft[0] RectTopRight[1] RectDownRight[0] CircLeft[1] CircRight[1] DynTextMain";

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
        return string.Join(" ", scene.objects.Where(o => o.activeSelf && (o.name.EndsWith("]") || o.name == "DynTextMain")).Select(o => o.name));
    }

    [Fact]
    public void ScanThenOkConfirmsTheBag()
    {
        Scene scene = Play("1234", "56789");
        Assert.Equal(Scanned, Screen(scene));
        Assert.Equal(123456789, scene.canvas.BloodInt);
        scene.Frame("OK");
        Assert.Equal(Confirmed, Screen(scene));
        Assert.Equal("OK", scene.canvas.IndicatorString);
    }
}
