/*
 * Expects 50.00 in the GUIText at the default 0.02 s frames and 25.00 after running at 0.04 s
 * frames. A DisplayFPS without a GUIText must log one message and disable itself.
 */
using UnityEngine;
using Xunit;

public class J49_DisplayFPSTest
{
    [Fact]
    public void FrameRateGoesIntoTheGUITextAndWithoutOneTheScriptStops()
    {
        Engine.Reset();
        var shown = new GameObject("FPS");
        var text = shown.AddComponent<GUIText>();
        shown.AddComponent<DisplayFPS>();
        var bare = new GameObject("Bare").AddComponent<DisplayFPS>();
        Engine.Run(0.6f);
        Assert.Equal((50f).ToString("f2"), text.text);
        Assert.False(bare.enabled);
        Assert.Equal(new[] { "FramesPerSecond needs a GUIText component!" }, Engine.Log);
        Engine.FrameTime = 0.04f;
        Engine.Run(1.2f);
        Engine.FrameTime = 0.02f;
        Assert.Equal((25f).ToString("f2"), text.text);
    }
}
