/*
 * Keeps accelerating the ball along its current heading for as long as it stays touching a
 * LineSpecial collider.
 */
using UnityEngine;

public class BallCollisionHandler : MonoBehaviour
{
    public float accelerationFactor = 10f;
    private void OnCollisionStay2D(Collision2D collision2D){
        if (collision2D.collider.CompareTag("LineSpecial")){
            Rigidbody2D rb = GetComponent<Rigidbody2D>();
            // A ball at rest normalizes to zero, so it gets no push.
            Vector2 moveDirection = rb.velocity.normalized;
            rb.AddForce(moveDirection * accelerationFactor);
        }
    }
    void Start(){
    }

    // Update is called once per frame
    void Update(){
    }
}
