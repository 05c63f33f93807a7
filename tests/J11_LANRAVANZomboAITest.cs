/*
 * Places a bare zombo at x 6 with a player at the origin. It must walk left, stop just short of
 * the player, swap leg frames while moving and blink its head. 250 steps collect every leg and
 * head texture shown. At the end the legs must be on the idle texture and the head back on frame
 * 0. Moving the player to -1 leaves the zombo where it is, about 2 away. Moving the player to -2,
 * about 3 away, makes it walk again and stop about 1 away.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class J11_LANRAVANZomboAITest
{
    [Fact]
    public void ZomboWalksUpToThePlayerBlinksAndAnimatesLegs()
    {
        Engine.Reset();
        var player = new GameObject("Player");
        player.tag = "Player";
        var go = new GameObject("Zombo");
        go.transform.position = new Vector3(6, 0, 0);
        var z = go.AddComponent<LANRAVANZomboAI>();
        z.GroupedTextures = Dungeon.Child(go, "Textures", 0, 0);
        z.Legs = Dungeon.Drawn(z.GroupedTextures, "Legs");
        z.HeadObject = Dungeon.Drawn(z.GroupedTextures, "Head");
        z.LegWalkingTexture = Dungeon.Textures("legs", 10);
        z.IdleTexture = new Texture("idle");
        z.HeadTexture = Dungeon.Textures("head", 2);
        var legs = new HashSet<Texture>();
        var heads = new HashSet<Texture>();
        for (int i = 0; i < 250; i++)
        {
            Engine.Step();
            legs.Add(z.Legs.GetComponent<Renderer>().material.mainTexture);
            heads.Add(z.HeadObject.GetComponent<Renderer>().material.mainTexture);
        }
        Assert.InRange(go.transform.position.x, 0.9f, 1);
        Assert.Equal(-1, z.GroupedTextures.transform.localScale.x);
        Assert.Equal(z.IdleTexture, z.Legs.GetComponent<Renderer>().material.mainTexture);
        // Subset takes legs as the superset, so every walking frame must have been shown at some
        // point.
        Assert.Subset(legs, new HashSet<Texture>(z.LegWalkingTexture));
        // Frame 1 of the head appearing at least once is the blink.
        Assert.Contains(z.HeadTexture[1], heads);
        Assert.Equal(z.HeadTexture[0], z.HeadObject.GetComponent<Renderer>().material.mainTexture);

        player.transform.position = new Vector3(-1, 0, 0);
        Engine.Run(1);
        Assert.InRange(go.transform.position.x, 0.9f, 1);
        player.transform.position = new Vector3(-2, 0, 0);
        Engine.Run(2);
        Assert.InRange(go.transform.position.x, -1.1f, -1);
    }
}
