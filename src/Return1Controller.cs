using UnityEngine;
using UnityEngine.SceneManagement;

public class Return1Controller : MonoBehaviour
{
    private GameObject ball;
    // Start is called before the first frame update
    void Start()
    {
        // Found at Start, so this works only if the ball exists before then.
        ball = GameObject.FindWithTag("Player");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnTriggerEnter2D(Collider2D other){
        // Fires for any collider; whether to leave is decided by the stored ball, not by what
        // entered.
        if (ball.GetComponent<BallController>() != null){
            Destroy(ball);
            SceneManager.LoadScene("Main");
        }
    }
}
