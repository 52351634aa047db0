using System.Linq;
using UnityEngine;
using Xunit;

public class LineTests : World {
    static LineRenderer[] Lines() =>
        Engine.Objects.Select(o => o.GetComponent<LineRenderer>()).Where(l => l != null).ToArray();

    static void Mouse(bool held, float x) {
        Engine.Mouse(held, new Vector3(x, 540, 0));
        Engine.Frame(Step);
    }

    [Fact]
    public void DrawingMakesALineThatFadesOnceReleased() {
        Play("Main", Scenes.MainScene);
        Mouse(true, 960);
        LineRenderer line = Lines().Single();
        Mouse(true, 960);
        Mouse(true, 1152);
        Vector2 newest = Camera.main.ScreenToWorldPoint(new Vector3(1152, 540, 0));
        Assert.Equal(2, line.positionCount);
        AssertNear(newest, line.GetPosition(1));
        Assert.Equal(2, line.GetComponent<EdgeCollider2D>().points.Length);
        AssertNear(newest, line.GetComponent<EdgeCollider2D>().points[1]);
        Mouse(false, 1152);
        Mouse(true, 960);
        Assert.Equal(2, Lines().Length);
        Frames(12);
        Assert.True(line == null);
        Assert.Single(Lines());
    }

    [Fact]
    public void LineStopsChangingPastMaxLength() {
        Play("Main", Scenes.MainScene);
        Mouse(true, 0);
        Mouse(true, 0);
        Mouse(true, 1920);
        LineRenderer line = Lines().Single();
        Assert.Equal(1, line.positionCount);
        Assert.Single(line.GetComponent<EdgeCollider2D>().points);
    }

    [Fact]
    public void FadingWaitsThenShrinksTheLineFromItsStartAndRemovesIt() {
        GameObject line = new GameObject("Line");
        LineRenderer renderer = line.AddComponent<LineRenderer>();
        renderer.positionCount = 20;
        for (int i = 0; i < 20; i++) renderer.SetPosition(i, new Vector3(i, 0, 0));
        EdgeCollider2D collider = line.AddComponent<EdgeCollider2D>();
        collider.edgeRadius = 1;
        Dissolve dissolve = line.AddComponent<Dissolve>();
        Engine.Frame(Step);
        dissolve.StartDissolve();
        Frames(4);
        Assert.Null(renderer.colorGradient);
        Assert.Empty(collider.points);
        Assert.Equal(1, collider.edgeRadius);
        // Half way through the fade.
        Frames(4);
        GradientAlphaKey[] keys = renderer.colorGradient.alphaKeys;
        Assert.Equal(new[] { 0f, 1f }, keys.Select(k => k.alpha));
        Assert.Equal(new[] { 0.5f, 0.55f }, keys.Select(k => k.time));
        Assert.Equal(Enumerable.Range(10, 10).Select(i => new Vector2(i, 0)), collider.points);
        Assert.Equal(0.875f * 0.75f * 0.625f * 0.5f, collider.edgeRadius, 5);
        Frames(3);
        Assert.False(line == null);
        Frames(1);
        Assert.True(line == null);
    }

    [Fact]
    public void OnlyASpecialLinePushesTheBallAlongItsMotion() {
        Rigidbody2D body = Ball().GetComponent<Rigidbody2D>();
        body.gravityScale = 0;
        body.velocity = new Vector2(5, 0);
        GameObject line = new GameObject("Line");
        line.AddComponent<EdgeCollider2D>();
        Engine.Touch(body.gameObject, line);
        Engine.Frame(Step);
        AssertNear(new Vector2(5, 0), body.velocity);
        line.tag = "LineSpecial";
        Engine.Touch(body.gameObject, line);
        Engine.Frame(Step);
        AssertNear(new Vector2(5 + 10 * Step, 0), body.velocity);
    }
}
