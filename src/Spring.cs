using UnityEngine;

public class Spring : MonoBehaviour
{
    public float springForce = 10f;
    public Vector2 forceVector;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {        
    }
    void OnTriggerEnter2D(Collider2D other){
        BallController ball = other.GetComponent<BallController>();
        if (ball!= null){
            // An impulse changes velocity at once, by forceVector times springForce divided by the
            // ball's mass.
            ball.AddForce(forceVector * springForce, ForceMode2D.Impulse);
        }
    }
}
