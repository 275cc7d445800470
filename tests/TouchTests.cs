using UnityEngine;
using Xunit;

public class TouchTests : SceneTest
{
    [Fact]
    public void ATouchPressesAndReleasesTheBlockUnderIt()
    {
        // The red block stands at (0, 2): on a 1280 x 720 screen of orthographic size 5 that is (640, 504).
        Animator animator = Program.Named("red").GetComponentInChildren<Animator>();
        Input.AddTouch(TouchPhase.Began, new Vector2(640, 504));
        Host.Frame();
        Assert.True(animator.GetBool("IsTargetHover"));
        Input.AddTouch(TouchPhase.Ended, new Vector2(640, 504));
        Host.Frame();
        Assert.False(animator.GetBool("IsTargetHover"));
    }
}
