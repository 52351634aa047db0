using UnityEngine;
using UnityEngine.SceneManagement;
public class Scence1Changer : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {    
    }

    // Update is called once per frame
    void Update()
    {        
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        BallController ball = other.GetComponent<BallController>();
        if (ball != null){
            // Aims the ball up and to the right with its speed capped at 10 before the scene
            // changes; the ball persists across the load.
            ball.ChangeVelocity(Vector2.right + Vector2.up);
            SceneManager.LoadScene("SpeedUp");
        }
    }
}
