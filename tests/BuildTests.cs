using UnityEngine;
using Xunit;

public class BuildTests : World {
    [Fact]
    public void BallMovesRightAtFiveAfterStart() {
        GameObject ball = new GameObject("ball2");
        Rigidbody2D body = ball.AddComponent<Rigidbody2D>();
        ball.AddComponent<BallController>();
        Engine.Frame(0.5f);
        Assert.Equal(5f, body.velocity.x);
        Assert.Equal(2.5f, ball.transform.position.x, 4);
    }
}
