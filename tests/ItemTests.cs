using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class ItemTests : World {
    static Rigidbody2D StillBall() => Still(GameObject.Find("ball2").GetComponent<Rigidbody2D>());

    [Fact]
    public void ItemsAreSpawnedAtTheRightEdgeEachIntervalTheBallMoves() {
        GameObject[] Items() => Engine.Objects
            .Where(o => o.GetComponent<Spring>() != null || o.GetComponent<SpecialScene>() != null).ToArray();
        // With this seed the first batch draws counts 2 and 1 and an offset of +2, the second 3 and 1.
        Random.InitState(6);
        Play("Main", Scenes.MainScene);
        CameraFollow view = GameObject.Find("Main Camera").GetComponent<CameraFollow>();
        Assert.Equal(2, Items().Length);
        Transform spring = Items().Single(i => i.GetComponent<Spring>() != null).transform;
        Assert.Equal(new Vector3(view.worldPosition1.x, view.worldPosition2.y + 2, 0), spring.position);
        Assert.Equal(Quaternion.Euler(0, 0, 90), spring.rotation);
        Transform special = Items().Single(i => i.GetComponent<SpecialScene>() != null).transform;
        AssertNear(new Vector2(view.worldPosition1.x, 1 + 2), special.position);
        Rigidbody2D body = StillBall();
        Frames(2);
        Assert.Equal(2, Items().Length);
        body.position = new Vector2(1, 0);
        Engine.Frame(Step);
        Assert.Equal(4, Items().Length);
    }

    [Fact]
    public void RReloadsTheActiveScene() {
        Play("Main", Scenes.MainScene);
        GameObject ruler = GameObject.Find("Ruler");
        Engine.Key(KeyCode.R);
        Frames(2);
        Assert.True(ruler == null);
        Assert.NotNull(GameObject.Find("Ruler"));
        Assert.Equal("Main", SceneManager.GetActiveScene().name);
        Assert.Single(Engine.Objects, o => o.GetComponent<BallController>() != null);
    }

    [Fact]
    public void RulerMarksEveryFiveUnitsUpToFiftyAheadOfTheBall() {
        Play("Main", Scenes.MainScene);
        Transform ruler = GameObject.Find("Ruler").transform;
        GameObject[] Marks() => Engine.Objects.Where(o => o.transform.parent == ruler).ToArray();
        Rigidbody2D body = StillBall();
        // One mark a frame, up to the ball's x of about -5.9 plus 50.
        Frames(10);
        Assert.Equal(new[] { "0", "5", "10", "15", "20", "25", "30", "35", "40" },
            Marks().Select(m => m.GetComponent<TextMeshPro>().text));
        Assert.Equal(Vector3.zero, Marks().First().transform.position);
        body.position = new Vector2(60, 0);
        Frames(2);
        Assert.Equal(new Vector3(50, 0, 0), Marks().Last().transform.position);
        Assert.Equal(new Vector3(10, 0, 0), GameObject.Find("Ruler Line").transform.position);
    }

    [Fact]
    public void SpringKicksOnlyABall() {
        Rigidbody2D body = Ball().GetComponent<Rigidbody2D>();
        GameObject spring = new GameObject("Spring");
        spring.AddComponent<Collider2D>().isTrigger = true;
        spring.AddComponent<Spring>().forceVector = Vector2.up;
        GameObject rock = Rock();
        Engine.Touch(rock, spring);
        AssertNear(new Vector2(), rock.GetComponent<Rigidbody2D>().velocity);
        Vector2 before = body.velocity;
        Engine.Touch(body.gameObject, spring);
        AssertNear(before + new Vector2(0, 10), body.velocity);
    }

    [Fact]
    public void BonusPickupSendsOnlyThePlayerToTheSpecialScene() {
        Play("Main", Scenes.MainScene);
        GameObject prefab = GameObject.Find("GameManager").GetComponent<ItemSpawner>().items[1];
        GameObject pickup = GameObject.Instantiate(prefab, Vector3.zero, Quaternion.identity);
        Engine.Touch(Rock(), pickup);
        Engine.Frame(Step);
        Assert.False(pickup == null);
        Assert.Equal("Main", SceneManager.GetActiveScene().name);
        Rigidbody2D body = GameObject.Find("ball2").GetComponent<Rigidbody2D>();
        float speed = body.velocity.magnitude;
        Engine.Touch(body.gameObject, pickup);
        Assert.True(pickup == null);
        Assert.Equal(0.5f, body.gravityScale);
        AssertNear(new Vector2(speed, -speed), body.velocity);
        Engine.Frame(Step);
        Assert.Equal("Special", SceneManager.GetActiveScene().name);
        Assert.False(body == null);
    }
}
