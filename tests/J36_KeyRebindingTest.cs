/*
 * Builds the main menu's key bindings with ten text meshes. It then checks that clicking binding
 * button 3 shows "_" in that slot, and that the next typed key replaces it both on screen and in
 * the static array. A fresh set built after Engine.Reset must still show the new key.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class J36_KeyRebindingTest
{
    // The main menu's key bindings, started: a text per binding, "_" shown while waiting for a key.
    static GameObject[] Bindings()
    {
        var keys = new GameObject("KeyBindings").AddComponent<LANRAVANKeyBindings>();
        keys.KeyBindings = new char[12]; keys.KeyBindings[11] = '_';
        keys.KeyBindingsFine = "adwefqkzxb".ToCharArray();
        keys.MainMenu = true;
        keys.Texts = Dungeon.Fill(10, i => new GameObject("Key" + i).AddComponent<TextMesh>().gameObject);
        // One frame lets the component fill the texts from KeyBindingsFine.
        Engine.Step();
        return keys.Texts;
    }
    static string Shown(GameObject[] texts)
    {
        return string.Concat(texts.Select(t => t.GetComponent<TextMesh>().text));
    }

    [Fact]
    public void ClickedButtonBindsTheNextTypedKeyShowsAndSavesIt()
    {
        Dungeon.Start(); MenuScene.Camera();
        var texts = Bindings();
        Assert.Equal("adwefqkzxb", Shown(texts));
        var button = MenuScene.Button<LANRAVANKeyBindingButton>(0);
        button.ButtonNumber = 3;
        MenuScene.Click(button);
        Assert.Equal("adw_fqkzxb", Shown(texts));
        Engine.Type("g");
        Engine.Step();
        Assert.Equal("adwgfqkzxb", Shown(texts));
        Assert.Equal('g', LANRAVANKeyBindings.StaticKeyBindings[3]);
        Engine.Reset();
        Assert.Equal("adwgfqkzxb", Shown(Bindings()));
    }
}
