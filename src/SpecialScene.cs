/*
 * Pickup that lowers the ball's gravity to g, sends it down-right at capped speed and loads the
 * Special scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SpecialScene : Power
{
    public float g = 0.5f;

    protected override void ApplyEffect(BallController ball)
    {
        if (ball != null){
            ball.changeG(g);
            ball.ChangeVelocity(new Vector2(1, -1));
            SceneManager.LoadScene("Special");
        }        
    }
}
