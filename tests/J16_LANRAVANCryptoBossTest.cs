/*
 * Follows the crypto boss through its timed phases. The zombie kings wake between 4.4 and 4.6 s,
 * after which crypto0 is shown. Once the kings are destroyed, Death and Demone wake 6.4 to 6.6 s
 * later, and by then four clips have played. Once both of those are destroyed, the second form
 * wakes 3.9 to 4.1 s later and the crypto component is gone. Each pair of runs brackets one change
 * with 0.2 s of simulated time.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class J16_LANRAVANCryptoBossTest
{
    [Fact]
    public void WakesZombieKingsThenDeathAndDemoneThenTheSecondForm()
    {
        Dungeon.Start();
        var crypto = new GameObject("Crypto");
        crypto.AddComponent<Renderer>();
        var audio = crypto.AddComponent<AudioSource>();
        var c = crypto.AddComponent<LANRAVANCryptoBoss>();
        c.ZombieKings = Dungeon.Fill(4, i => new GameObject("ZombieKing" + i));
        c.Death = new GameObject("Death");
        c.Demone = new GameObject("Demone");
        c.SecondForm = new GameObject("SecondForm");
        foreach (var g in c.ZombieKings.Append(c.Death).Append(c.Demone).Append(c.SecondForm)) g.SetActive(false);
        c.CryptoTextures = Dungeon.Textures("crypto", 3);
        c.CryptoAudio = Dungeon.Clips("crypto", 2);
        Engine.Run(4.4f);
        Assert.DoesNotContain(c.ZombieKings, k => k.activeSelf);
        Engine.Run(0.2f);
        Assert.True(c.ZombieKings.All(k => k.activeSelf));
        Engine.Run(1);
        Assert.Equal("crypto0", crypto.GetComponent<Renderer>().material.mainTexture.name);
        foreach (var k in c.ZombieKings) Object.Destroy(k);
        Engine.Run(6.4f);
        Assert.False(c.Death.activeSelf || c.Demone.activeSelf);
        Engine.Run(0.2f);
        Assert.True(c.Death.activeSelf && c.Demone.activeSelf);
        Assert.Equal(4, audio.Played.Count);
        Engine.Run(2);
        Object.Destroy(c.Death);
        Object.Destroy(c.Demone);
        Engine.Run(3.9f);
        Assert.False(c.SecondForm.activeSelf);
        Engine.Run(0.2f);
        // c == null uses Unity's null check, which is true once the component has been destroyed.
        Assert.True(c.SecondForm.activeSelf && c == null);
    }
}
