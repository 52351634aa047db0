using UnityEngine;
using UnityEngine.SceneManagement;
public class SpecialReturnF : MonoBehaviour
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
    /// Same as the bonus exit but with no distance reward.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        BallController ballController = ball.GetComponent<BallController>();
        if (ballController != null){
            ballController.changeG(1f);
            Destroy(ball);
            SceneManager.LoadScene("Main");
        }
    }
}
