/*
 * Expects each typed word to get the WordType of the known word it matches regardless of case, or
 * 0 when unknown, with RT holding the word lowercased.
 */
using UnityEngine;
using Xunit;

public class J41_AITest
{
    [Fact]
    public void TypedWordsGetTheirVocabularyType()
    {
        Engine.Reset();
        var ai = new GameObject("AI").AddComponent<AI>();
        ai.InputText = new[] { "The", "CAT", "runs", "fast", "the", "dog", "Cat" };
        ai.RT = new string[7];
        ai.RTValue = new int[7];
        ai.KnownWords = new[] { "the", "cat", "runs" };
        ai.WordType = new[] { 1, 2, 3 };
        Engine.Run(0.2f);
        Assert.Equal(new[] { 1, 2, 3, 0, 1, 0, 2 }, ai.RTValue);
        Assert.Equal("cat", ai.RT[6]);
    }
}
