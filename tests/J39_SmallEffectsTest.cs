/*
 * Starts a dozen small effect scripts the way a loaded scene would and checks each one at 0.5 s
 * and again at 1.2 s. Lights cycle, objects move, follow or get reparented, textures change, and
 * objects appear, hide or destroy themselves on their timers. Add builds each object at (x, 1, 2)
 * with a renderer and sets the script's fields while the object is inactive, so the fields are in
 * place before Awake and OnEnable run on activation. The static inputs UniqueTextureID and
 * FindParent.target are set before the scripts are added.
 */
using UnityEngine;
using Xunit;

public class J39_SmallEffectsTest
{
    // Added to an inactive object, fields set, then activated as a scene would load it.
    static T Add<T>(string name, System.Action<T> set, float x = 0) where T : Component
    {
        var go = new GameObject(name);
        go.transform.position = new Vector3(x, 1, 2);
        go.AddComponent<Renderer>();
        go.SetActive(false);
        var script = go.AddComponent<T>();
        set(script);
        go.SetActive(true);
        return script;
    }
    static GameObject Off(string name) { var go = new GameObject(name); go.SetActive(false); return go; }
    static string Texture(Component c) { return c.GetComponent<Renderer>().material.mainTexture.name; }
    static string Active(GameObject[] objects) { return string.Concat(System.Array.ConvertAll(objects, o => o.activeSelf ? "1" : "0")); }

    [Fact]
    public void EffectsCycleMoveFollowRetextureAppearAndVanishOnTime()
    {
        Dungeon.Start();
        // UniqueTextureID 1 picks unique1 of the two unique textures.
        LANRAVANGeneralCommands.UniqueTextureID = 1;
        var player = new GameObject("Player") { tag = "Player" };
        var target = new GameObject("Target");
        target.transform.position = new Vector3(5, 6, 7);
        FindParent.target = target.transform;
        var shown = Off("Shown");
        var far = new GameObject("Far");
        var lights = Add<LANRAVANActivator>("Lights", a => a.Objects = Dungeon.Fill(3, i => Off("Light" + i)));
        var head = Add<LANRAVANHead>("Head", h => { });
        var ghost = Add<LANRAVANPlayerGhost>("Ghost", g => { });
        var screen = Add<LANRAVANTutorialScreen>("Screen", s => s.Target = target.transform);
        var unique = Add<LANRAVANUniqueTextures>("Unique", u => u.Textures = Dungeon.Textures("unique", 2));
        var frames = Add<TexChange>("Frames", t => { t.Times = new[] { 0.3f, 0.3f, 0.3f }; t.Textures = Dungeon.Textures("frame", 3); });
        var timed = Add<TimedActive>("Timed", t => { t.Objecty = shown; t.DestroySelf = true; });
        var fv = Add<fv>("Fv", f => { });
        var destroy = Add<Destroy>("Destroy", d => d.time = 1.1f);
        var random = Add<AssignRandomTexture>("Random", r => r.Textures = Dungeon.Textures("random", 1));
        // At x 10, the player at the origin is 10 away; moving the player to x 30 makes that 20,
        // and far is expected to turn off.
        var lagFree = Add<LagFree>("LagFree", l => l.@object = far, 10);
        var child = Add<FindParent>("Child", f => { });

        Engine.Run(0.5f);
        Assert.Equal("100", Active(lights.Objects));
        Assert.Equal(new Vector3(0, 1.4f, 1.2f), head.transform.position);
        Assert.Equal(1.75f, ghost.transform.position.y, 2);
        Assert.Equal(target.transform.position, screen.transform.position);
        Assert.Equal("unique1 frame1 random0", Texture(unique) + " " + Texture(frames) + " " + Texture(random));
        // A destroyed component compares equal to null, so timed == null means TimedActive showed
        // its object and removed itself.
        Assert.True(shown.activeSelf && timed == null);
        Assert.True(far.activeSelf);
        Assert.Equal(target.transform, child.transform.parent);
        // Both are still present at 0.5 s; Destroy's time of 1.1 s has passed by 1.2 s.
        Assert.True(fv != null && destroy != null);

        player.transform.position = new Vector3(30, 0, 0);
        Engine.Run(0.7f);
        Assert.Equal("010", Active(lights.Objects));
        Assert.Equal("frame0", Texture(frames));
        Assert.False(far.activeSelf);
        Assert.True(fv == null && destroy == null);
    }
}
