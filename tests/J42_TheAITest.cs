/*
 * Types two words, pressing space after each, and expects two stored words with the on-screen text
 * showing " hello word". Spaces beyond the seven TextBlocks must stop the count at 7 without an
 * exception, while typing still fills Text.
 */
using UnityEngine;
using Xunit;

public class J42_TheAITest
{
    [Fact]
    public void SpaceStoresTheTypedWordAndTheBoxShowsTheJoinedText()
    {
        Engine.Reset();
        var ai = new GameObject("AI").AddComponent<TheAI>();
        ai.TextBlocks = new[] { "", "", "", "", "", "", "" };
        // \b is a backspace, so the second word ends as "word".
        foreach (var word in new[] { "hello", "wordx\b" })
        {
            Engine.Type(word);
            Engine.Step();
            Engine.Press("space");
            Engine.Step();
            Engine.Release("space");
        }
        Engine.Step();
        Assert.Equal(2, ai.WordCount);
        Assert.Contains(" hello word", Engine.Shown);
        // More spaces than blocks: the seven blocks stay and the typing goes on.
        for (int i = 0; i < 6; i++) { Engine.Press("space"); Engine.Step(); Engine.Release("space"); Engine.Step(); }
        Engine.Type("x");
        Engine.Step();
        Assert.Equal(7, ai.WordCount);
        Assert.Equal("x", ai.Text);
        Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Exception"));
    }
}
