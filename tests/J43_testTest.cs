/*
 * Checks that a test component splits its text asset into lines and records the line indices of
 * the sections between markers.
 */
using UnityEngine;
using Xunit;

public class J43_testTest
{
    [Fact]
    public void LinesBetweenTheMarkersAreRecordedAsSections()
    {
        Engine.Reset();
        var t = new GameObject("Chat").AddComponent<test>();
        t.textFile = new TextAsset("<\n>\n<\na\n>\n<\nb\nc\n>\nend");
        t.TextSections = new int[4];
        Engine.Run(0.5f);
        // Splitting on newlines gives ten lines; a sits at index 3, b at 6 and c at 7.
        Assert.Equal(10, t.DialogLines.Length);
        Assert.Equal(new[] { 3, 3, 6, 7 }, t.TextSections);
    }
}
