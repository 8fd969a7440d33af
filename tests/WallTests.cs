/*
 * Checks breakable walls, debris and BuildWallScript on objects built by MainScene.
 * AssertBrokenIntoFourDebrisAt confirms a wall broke into exactly four debris at its x and y.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WallTests : SceneTest
{
    static void AssertBrokenIntoFourDebrisAt(Vector2 position)
    {
        Assert.Empty(Live<BreakableScript>());
        // Only x and y are compared, because debris lifts its own z.
        Assert.Equal(4, Live<DebrisScript>().Count(d => ((Vector2)d.transform.position).Equals(position)));
    }

    [Fact]
    public void ABreakableWallGreysWithItsHPAndBelowOneBreaksIntoFourDebris()
    {
        MainScene.Player();
        BreakableScript wall = MainScene.Breakable(new Vector3(2, 3, 0));
        // Grey before each hit: 0.9 at 3 HP, 0.7 at 2 and 0.6 at 1. The third hit leaves 0 HP,
        // below one, so the next frame breaks the wall.
        foreach (float grey in new[] { 0.9f, 0.7f, 0.6f })
        {
            Engine.Step();
            Assert.Equal(new Color(grey, grey, grey), wall.spriteRenderer.color);
            wall.TakeDamage(1);
        }
        Engine.Step();
        AssertBrokenIntoFourDebrisAt(new Vector2(2, 3));
    }

    [Fact]
    public void AnInstaBreakWallBreaksIntoFourDebrisAtTheFirstTouch()
    {
        MainScene.Player();
        BreakableScript wall = MainScene.Breakable(new Vector3(2, 3, 0));
        wall.instaBreak = true;
        // A collider so that the player's touch can register.
        wall.gameObject.AddComponent<CircleCollider2D>();
        Engine.Step();
        Assert.Single(Live<BreakableScript>());

        // Half a unit below the wall, close enough to touch it.
        GameObject.Find("Player Mask").transform.position = new Vector3(2, 2.5f, 0);
        Engine.Step();
        AssertBrokenIntoFourDebrisAt(new Vector2(2, 3));
    }

    [Fact]
    public void DebrisIsPushedOffRaisedAndSpinsDownToRest()
    {
        MainScene.Player();
        DebrisScript debris = Object.Instantiate(MainScene.Debris(), new Vector3(1, 1, 0), Quaternion.identity).GetComponent<DebrisScript>();
        Engine.Step();
        // Debris is raised to z = 3.15 and given a push in its first frame.
        Assert.Equal(3.15f, debris.transform.position.z);
        Assert.True(Vector3.Distance(debris.rb2D.velocity, Vector3.zero) > 0);

        debris.rotationSpeedR = 2;
        Engine.Step();
        // One frame slows a spin speed of 2 to 1.99, and the angle seen on the transform is
        // `rotation` brought into 0–360.
        Assert.Equal(1.99f, debris.rotationSpeedR, 4);
        Assert.Equal((debris.rotation + 360) % 360, debris.transform.eulerAngles.z, 3);
        Engine.Run(4);
        Assert.InRange(debris.rotationSpeedR, -0.01f, 0.01f);
    }

    [Fact]
    public void BuildWallShowsItsRendererAndMovesItBack()
    {
        GameObject wall = MainScene.Wall(new Vector3(1, 2, 0));
        Renderer renderer = wall.GetComponent<Renderer>();
        renderer.enabled = false;
        Engine.Step();
        Assert.True(renderer.enabled);
        // The renderer is turned back on, and the wall moves to z = -29 while keeping x and y.
        Assert.Equal(new Vector3(1, 2, -29), wall.transform.position);
    }
}
