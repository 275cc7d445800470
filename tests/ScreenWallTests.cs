/*
 * Reads the four screen-edge walls' positions and scales, then sends a wall's trigger a block and
 * checks that the block's sound fades out. On a 1280 x 720 screen of orthographic size 5, the half
 * height is 5 and the half width is 5 * 1280 / 720 = 8.89, so each wall stands 2 units past its
 * edge.
 */
using UnityEngine;
using Xunit;

public class ScreenWallTests : SceneTest
{
    [Fact]
    public void FourTriggerWallsStandJustOutsideTheScreenAndFadeABlockThatEnters()
    {
        // 8.89 + 2 = 10.89. Top and bottom are 5 + 2 = 7.
        Assert.Equal(10.89f, Program.Named("RightCollider").transform.position.x, 2);
        Assert.Equal(-10.89f, Program.Named("LeftCollider").transform.position.x, 2);
        Assert.Equal(7, Program.Named("TopCollider").transform.position.y, 3);
        Assert.Equal(-7, Program.Named("BottomCollider").transform.position.y, 3);
        // A thickness of 4 around 7 puts the wall's inner face on the screen edge at 5. The side
        // walls are 10 high, the screen's full height.
        Assert.Equal(4, Program.Named("TopCollider").transform.localScale.y);
        Assert.Equal(10, Program.Named("RightCollider").transform.localScale.y, 3);
        Assert.True(Program.Named("LeftCollider").GetComponent<BoxCollider2D>().isTrigger);

        GameObject red = Program.Named("red");
        Program.Named("TopCollider").SendMessage("OnTriggerEnter2D", red.GetComponent<Collider2D>());
        // After 0.6 s the entered block's sound is expected to be silent.
        Host.Run(0.6f);
        Assert.Equal(0, red.GetComponentInChildren<AudioSource>().volume);
    }
}
