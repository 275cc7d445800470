/*
 * Drives a block's Animator through its Rigidbody2D velocity and its mouse messages, one frame at
 * a time, and reads the animator's bools back. With downward gravity the test expects a fall speed
 * of 2.5 to count as falling and 2.4 as slow enough to blink. With sideways gravity it expects the
 * x speed to be measured instead.
 */
using UnityEngine;
using Xunit;

public class BlockAnimationTests : SceneTest
{
    [Fact]
    public void FallingFollowsTheSpeedBlinksWhenSlowAndHoverFollowsTheMouse()
    {
        GameObject red = Program.Named("red");
        // Set to 100 so the slow frame below can be expected to blink.
        red.GetComponent<BlockAnimationController>().percentOfBlinking = 100;
        Animator animator = red.GetComponentInChildren<Animator>();

        // The speeds -2.5 and -2.4 sit on either side of the falling threshold.
        red.GetComponent<Rigidbody2D>().velocity = new Vector2(0, -2.5f);
        Host.Frame();
        Assert.True(animator.GetBool("Falling"));
        Assert.False(animator.GetBool("Blink"));
        red.GetComponent<Rigidbody2D>().velocity = new Vector2(0, -2.4f);
        Host.Frame();
        Assert.False(animator.GetBool("Falling"));
        Assert.True(animator.GetBool("Blink"));

        // Hover is set on press and cleared on release, with no frame needed between them.
        red.SendMessage("OnMouseDown");
        Assert.True(animator.GetBool("IsTargetHover"));
        red.SendMessage("OnMouseUp");
        Assert.False(animator.GetBool("IsTargetHover"));
    }

    [Fact]
    public void SidewaysGravityMeasuresXAndNoBlinkWhileBlinking()
    {
        GameObject block = Program.BuildBlock("block", BlockType.Red, GravityType.Left, Vector3.zero);
        block.SetActive(true);
        block.GetComponent<BlockAnimationController>().percentOfBlinking = 100;
        Animator animator = block.GetComponentInChildren<Animator>();
        // The animator is already in the Blinking state, so the slow frame must not ask for
        // another blink.
        animator.Play("Blinking");

        // With Left gravity, -3 on x counts as falling, while the same speed on y does not.
        block.GetComponent<Rigidbody2D>().velocity = new Vector2(-3, 0);
        Host.Frame();
        Assert.True(animator.GetBool("Falling"));
        block.GetComponent<Rigidbody2D>().velocity = new Vector2(0, -3);
        Host.Frame();
        Assert.False(animator.GetBool("Falling"));
        Assert.False(animator.GetBool("Blink"));
    }
}
