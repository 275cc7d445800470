/*
 * Calls a block's sound controller directly and reads the clip names and volumes off its
 * AudioSources.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BlockSoundTests : SceneTest
{
    [Fact]
    public void HitWaitsTwoSecondsFallingClipsCutTheCurrentOneAndFadeOutSilences()
    {
        BlockSoundController sound = Program.Named("red").GetComponentInChildren<BlockSoundController>();
        sound.PlayHitSound();
        // Of the three calls around this 2.1 s wait, a single hit clip is expected, so the hit
        // sound holds off for a time.
        Host.Run(2.1f);
        sound.PlayHitSound();
        sound.PlayHitSound();
        Assert.Equal(new[] { "hit" }, Played("red"));

        sound.FallingBegin();
        // Only the prefix is checked, so any clip named starting with fallStart passes.
        Assert.StartsWith("fallStart", Played("red").Last());
        sound.FallingOn();
        sound.FallingEnd();
        // Skip(2) passes over the hit and fallStart clips played earlier.
        Assert.Equal(new[] { "scream", "fallEnd" }, Played("red").Skip(2));

        sound.StartCoroutine(sound.FadeOutSound());
        // At 0.4 s the volume is expected partway down, and at 0.6 s at zero.
        Host.Run(0.4f);
        Assert.InRange(sound.audioSourceOther.volume, 0.1f, 0.3f);
        Host.Run(0.2f);
        Assert.Equal(0, sound.audioSourceOther.volume);
    }
}
