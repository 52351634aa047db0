/*
 * Moves the player ball, which is kept alive across scene loads. Camera scripts write the view
 * corners into worldPosition1 (top-right) and worldPosition2 (bottom-left), and the ball is
 * checked against them. Start launches it rightward. Every 200 frames, Update respawns it near the
 * left edge if it has passed the top or right, or loads GameOver if it has passed the bottom or
 * left. Other scripts steer it through the public methods.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BallController : MonoBehaviour
{
    public Vector2 initialPosition;
    public float initialVelocity;
    private Rigidbody2D rbody;
    private int frameCount;
    public Vector3 worldPosition1;
    public Vector3 worldPosition2;
    public void ChangePosition(Vector2 position){
        if (rbody != null){
            rbody.position = position;
        }
    }
    void Awake(){
        DontDestroyOnLoad(this.gameObject);
    }
    void Start(){
        rbody = GetComponent<Rigidbody2D>();
        initialPosition = new Vector2(transform.position.x, transform.position.y);
        initialVelocity = 5F;
        // The body is set kinematic here so that StartMove's guard passes and the launch is
        // applied.
        rbody.isKinematic = true;
        StartMove();
    }
    
    void Update(){
        frameCount += 1;
        if(frameCount % 200 == 0){
            frameCount = 0;
            if (transform.position.x > worldPosition1.x || transform.position.y > worldPosition1.y){
                rbody.position = new Vector2(worldPosition2.x + 1, worldPosition1.y * 5f / 6);
                rbody.velocity = 10F * Vector2.right;
            }else if (transform.position.x < worldPosition2.x || transform.position.y < worldPosition2.y){
                Destroy(this.gameObject);
                SceneManager.LoadScene("GameOver");
            }
        }
    }
    public void StartMove(){
        if (rbody.isKinematic){
            rbody.isKinematic = false;
            rbody.velocity = Vector2.right * initialVelocity;
        }
    }
    public void AddForce(Vector2 force, ForceMode2D mode) {
        rbody.AddForce(force, mode);
    }
    public void changeG(float g){  
        rbody.gravityScale = g;
    }
    public void ChangeVelocity(Vector2 v){
        // Speed is capped at 10 and then multiplied by v as given, so v=(1,1) at speed 12 gives
        // (10,10).
        rbody.velocity = Mathf.Min(rbody.velocity.magnitude, 10F)* v;
    }
}
