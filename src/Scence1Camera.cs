/*
 * Camera that tracks the player ball horizontally. Awake finds the ball by its Player tag when
 * none is set and passes it the view's corner points. It then moves the ball to viewport (0, 0.3),
 * centres the camera on it, and replaces offset with the ball's height and z -1. Each Update
 * refreshes the corners for the ball and keeps the camera at the ball's x plus offset, so the
 * camera's height stays fixed.
 */
using UnityEngine;

public class Scence1Camera : MonoBehaviour

{
    public GameObject ball;
    public Vector3 offset;
    private Camera cam;
    public Vector3 viewportPosition1;
    public Vector3 viewportPosition2;
    public Vector3 worldPosition1;
    public Vector3 worldPosition2;
    public BallController ballc;
    void Awake(){
        if (ball == null){
            ball = GameObject.FindGameObjectWithTag("Player");
        }
        ballc = ball.GetComponent<BallController>();
        cam = GetComponent<Camera>();
        viewportPosition1 = new Vector3(1, 1, cam.nearClipPlane);
        viewportPosition2 = new Vector3(0, 0, cam.nearClipPlane);
        worldPosition1 = cam.ViewportToWorldPoint(viewportPosition1);
        worldPosition2 = cam.ViewportToWorldPoint(viewportPosition2);
        ballc.worldPosition1 = worldPosition1;
        ballc.worldPosition2 = worldPosition2;
        ballc.ChangePosition(cam.ViewportToWorldPoint(new Vector3(0, 0.3f, cam.nearClipPlane)));
        transform.position = new Vector3(ballc.transform.position.x, 0, 0) +offset;
        offset = new Vector3(0,ball.transform.position.y, -1);
    }
    void Start(){        
    }
    void Update(){
        worldPosition1 = cam.ViewportToWorldPoint(viewportPosition1);
        worldPosition2 = cam.ViewportToWorldPoint(viewportPosition2);
        if (ballc!=null){
            ballc.worldPosition1 = worldPosition1;
            ballc.worldPosition2 = worldPosition2;
            transform.position = new Vector3(ballc.transform.position.x, 0, 0) +offset;
        }
    }
}
