using UnityEngine;
using UnityEngine.SceneManagement;

public class SpecialReturn : MonoBehaviour
{
    private GameObject ball;
    // Start is called before the first frame update
    void Start()
    {
        ball = GameObject.FindWithTag("Player");
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Fires for any collider; the stored ball decides whether to leave.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        BallController ballController = ball.GetComponent<BallController>();
        if (ballController != null){
            // Gravity goes back to normal before returning, since the ball persists into Main.
            ballController.changeG(1f);
            // The successful way out of the bonus level adds 100 to the run's distance.
            Distance.distance += 100f;
            Destroy(ball);
            SceneManager.LoadScene("Main");
        }
    }
}
