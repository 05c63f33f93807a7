/*
 * Swaps the fog's material texture between Textures[0] (far) and Textures[1] (near) by whether a
 * Player1 unit is near. Units at x 40 and 50 give far, one at z 30 gives near, and one at z 37
 * gives far again.
 */
using UnityEngine;
using Xunit;

public class J48_FogOfWarTest
{
    [Fact]
    public void TextureShowsWhetherAPlayer1UnitIsNear()
    {
        Engine.Reset();
        var units = new GameObject[2];
        for (int i = 0; i < 2; i++)
        {
            units[i] = new GameObject("Unit") { tag = "Player1" };
            units[i].transform.position = new Vector3(40 + 10 * i, 0, 0);
        }
        var fog = new GameObject("Fog").AddComponent<FogOfWar>();
        fog.gameObject.AddComponent<Renderer>();
        Texture far = new Texture("far"), near = new Texture("near");
        fog.Textures = new[] { far, near };
        var mat = fog.GetComponent<Renderer>().material;
        Engine.Run(0.3f);
        Assert.Same(far, mat.mainTexture);
        // Only the second unit moves; the first stays at x 40.
        units[1].transform.position = new Vector3(0, 0, 30);
        Engine.Run(0.3f);
        Assert.Same(near, mat.mainTexture);
        units[1].transform.position = new Vector3(0, 0, 37);
        Engine.Run(0.3f);
        Assert.Same(far, mat.mainTexture);
        // With every Player1 unit gone the sweep goes on and shows the far texture.
        units[1].transform.position = new Vector3(0, 0, 30);
        Engine.Run(0.3f);
        foreach (var unit in units) Object.Destroy(unit);
        Engine.Run(0.3f);
        Assert.Same(far, mat.mainTexture);
        Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Exception"));
    }
}
