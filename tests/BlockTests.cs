/*
 * Builds gravity blocks and checks the force, kinematic flag and face angle that each gravity
 * gives. It also checks that a tiny velocity settles, that the saved decor is put on the block
 * face, and that a hit sound follows a collision. The Theory sets an inspector force of (1, 1) and
 * expects Physics.gravity, -9.81, to be added on the gravity's axis, with the other axis zeroed.
 */
using UnityEngine;
using Xunit;

public class BlockTests : SceneTest
{
    [Fact]
    public void GravityBlockPullsSettlesTurnsItsFaceWearsTheDecorAndSoundsOnHit()
    {
        // Saved before LoadScene so the reload reads decor 1.
        PlayerPrefs.SetInt(Vars.ACTIVE_DECOR, 1);
        LoadScene();
        GameObject red = Program.Named("red");
        Rigidbody2D body = red.GetComponent<Rigidbody2D>();
        Assert.False(body.isKinematic);
        // The force equals Physics.gravity's y, -9.81, for the scene's downward block.
        Assert.Equal(-9.81f, red.GetComponent<ConstantForce2D>().force.y, 3);
        Assert.Equal("StarsOnBlock(Clone)", red.transform.Find("Face").GetChild(0).GetChild(0).name);

        // An upward speed of 0.005 is expected to be zeroed and not to count as moving.
        body.velocity = new Vector2(0, 0.005f);
        Host.Frame();
        Assert.Equal(0, body.velocity.y);
        Assert.False(red.GetComponent<Block>().isMoving);
        body.velocity = new Vector2(0, -3);
        Host.Frame();
        Assert.True(red.GetComponent<Block>().isMoving);
        Assert.Equal(0, red.transform.Find("Face").eulerAngles.z);

        // Waits past the hit sound's hold-off so the collision below can sound.
        Host.Run(2.1f);
        red.SendMessage("OnCollisionEnter2D", new Collision2D());
        Assert.Equal(new[] { "hit" }, Played("red"));
    }

    /// <summary>
    /// Worked numbers for Up: 1 + 9.81 = 10.81 on y and x zeroed; for Left: 1 - 9.81 = -8.81 on x.
    /// None keeps the body kinematic with zero force and turns the face 90.
    /// </summary>
    [Theory]
    [InlineData(GravityType.None, 0, 0, 90)]
    [InlineData(GravityType.Up, 0, 10.81f, 180)]
    [InlineData(GravityType.Down, 0, -8.81f, 0)]
    [InlineData(GravityType.Left, -8.81f, 0, -90)]
    [InlineData(GravityType.Right, 10.81f, 0, 90)]
    public void EachGravityAddsTheInspectorForceOnItsAxisAndTurnsTheFace(GravityType gravity, float x, float y, float angle)
    {
        GameObject block = Program.BuildBlock("block", BlockType.Red, gravity, Vector3.zero);
        block.GetComponent<ConstantForce2D>().force = new Vector2(1, 1);
        block.SetActive(true);
        Host.Frame();

        Vector2 force = block.GetComponent<ConstantForce2D>().force;
        Assert.Equal(x, force.x, 3);
        Assert.Equal(y, force.y, 3);
        Assert.Equal(gravity == GravityType.None, block.GetComponent<Rigidbody2D>().isKinematic);
        Assert.Equal(angle, block.transform.Find("Face").eulerAngles.z);
    }
}
