using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MovementTests : World {
    // A still ball, without gravity, inside a view from (-10, -5) to (10, 5), moved to (x, y) and
    // checked on its 200th frame.
    static Rigidbody2D Checked(float x, float y) {
        Engine.Reset();
        BallController ball = Ball();
        ball.worldPosition1 = new Vector3(10, 5, 0);
        ball.worldPosition2 = new Vector3(-10, -5, 0);
        Rigidbody2D body = Still(ball.GetComponent<Rigidbody2D>());
        body.position = new Vector2(x, y);
        Frames(198);
        AssertNear(new Vector2(x, y), body.position);
        Frames(1);
        return body;
    }

    [Fact]
    public void BallPastTheRightIsPutBackAndBallPastTheBottomEndsTheRun() {
        Rigidbody2D right = Checked(11, 0);
        AssertNear(new Vector2(10, 0), right.velocity);
        AssertNear(new Vector2(-9 + 10 * Step, 5 * 5f / 6), right.position);

        Rigidbody2D inside = Checked(0, 0);
        Assert.False(inside == null);
        AssertNear(new Vector2(), inside.position);
        Engine.Frame(Step);
        Assert.Null(SceneManager.GetActiveScene().name);

        Rigidbody2D fallen = Checked(0, -6);
        Assert.True(fallen == null);
        Engine.Frame(Step);
        Assert.Equal("GameOver", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void ChangeVelocityKeepsTheSpeedUpToTenAndChangeGSetsGravity() {
        BallController ball = Ball();
        Rigidbody2D body = ball.GetComponent<Rigidbody2D>();
        body.velocity = new Vector2(3, 4);
        ball.ChangeVelocity(new Vector2(1, -1));
        AssertNear(new Vector2(5, -5), body.velocity);
        body.velocity = new Vector2(30, 40);
        ball.ChangeVelocity(new Vector2(1, 1));
        AssertNear(new Vector2(10, 10), body.velocity);
        ball.changeG(0.5f);
        Assert.Equal(0.5f, body.gravityScale);
    }

    [Fact]
    public void MainCameraPlacesTheBallAndPansHandingOnTheView() {
        Play("Main", Scenes.MainScene);
        GameObject camera = GameObject.Find("Main Camera");
        BallController ball = GameObject.Find("ball2").GetComponent<BallController>();
        // Placed at viewport (0.1, 0.6) of the camera at x 0, then one step at 5 units a second.
        Assert.Equal(-0.4f * 160 / 9 + 5 * Step, ball.transform.position.x, 3);
        Engine.Frame(Step);
        Assert.Equal(2 * 3 * Step, camera.transform.position.x, 3);
        Assert.Equal(3 * Step + 80f / 9, ball.worldPosition1.x, 3);
        Assert.Equal(3 * Step - 80f / 9, ball.worldPosition2.x, 3);
        Assert.Equal(ball.worldPosition1, GameObject.Find("Distance").GetComponent<DistanceLocate>().worldPosition1);
    }

    [Fact]
    public void BonusCameraPlacesTheCarriedBallAndFollowsIt() {
        Rigidbody2D body = Still(Ball().GetComponent<Rigidbody2D>());
        Play("Special", () => {
            GameObject camera = new GameObject("Camera");
            camera.AddComponent<Camera>();
            camera.AddComponent<Scence1Camera>();
        });
        Transform view = GameObject.Find("Camera").transform;
        AssertNear(new Vector2(-80f / 9, -2), body.position);
        Assert.Equal(0, body.GetComponent<BallController>().worldPosition1.x, 3);
        body.position = new Vector2(3, 1);
        Engine.Frame(Step);
        AssertNear(new Vector2(3, -2), view.position);
        Assert.Equal(-1, view.position.z);
    }

    [Fact]
    public void DistanceCountsTheBallsTravelAndItsLabelSitsNearTheCorner() {
        Distance.distance = 0;
        Play("Main", Scenes.MainScene);
        GameObject label = GameObject.Find("Distance");
        Frames(3);
        Assert.Equal(4 * 5 * Step, Distance.distance, 3);
        Assert.Equal("5", label.GetComponent<TextMeshPro>().text);
        // 0.8 of the way from the camera to the corner that it handed on before its last step.
        Assert.Equal(4 * 3 * Step + 0.8f * (80f / 9 - 3 * Step), label.transform.position.x, 3);
        Assert.Equal(4f, label.transform.position.y, 3);
    }

    [Fact]
    public void DistanceKeepsLookingForABallUntilOneExists() {
        Distance.distance = 0;
        TextMeshPro text = null;
        Play("Bonus", () => {
            GameObject label = new GameObject("Distance");
            text = label.AddComponent<TextMeshPro>();
            label.AddComponent<Distance>().distanceText = text;
        });
        Frames(2);
        Assert.Null(text.text);
        Ball();
        Frames(2);
        Assert.Equal("3", text.text);
    }

    [Fact]
    public void BackgroundsScrollTheirOwnMaterials() {
        GameObject background = new GameObject("Background");
        Material material = background.AddComponent<Renderer>().material;
        background.AddComponent<BackGroundScroller>();
        GameObject twin = new GameObject("Twin");
        twin.AddComponent<Renderer>();
        twin.AddComponent<BackGroundScollor>();
        Frames(2);
        Assert.Equal(new Vector2(2 * Step / 10, 0), material.GetTextureOffset("_MainTex"));
        Assert.Equal(new Vector2(2 * Step * 0.5f / 10, 0), twin.GetComponent<Renderer>().material.GetTextureOffset("_MainTex"));
    }
}
