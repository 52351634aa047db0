/*
 * Pans the camera right at a fixed speed. Each frame it converts the view's top-right and
 * bottom-left corners to world points and hands them to the ball and the distance label. Start
 * places the ball at the viewport point initPostion and looks up the objects named ball2 (when no
 * ball is set) and Distance.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour

{
    public float speed;
    private Camera cam;
    public Vector3 viewportPosition1;
    public Vector3 viewportPosition2;
    public Vector3 worldPosition1;
    public Vector3 worldPosition2;
    public BallController ball;
    public Vector3 initPostion;
    public DistanceLocate distanceLocate;
    void Start(){
        if (ball == null){
            ball = GameObject.Find("ball2").GetComponent<BallController>();
        }
        cam = GetComponent<Camera>();
        // Viewport (1,1) is the top-right corner and (0,0) is the bottom-left, with z at the near
        // clip plane.
        viewportPosition1 = new Vector3(1, 1, cam.nearClipPlane);
        viewportPosition2 = new Vector3(0, 0, cam.nearClipPlane);
        worldPosition1 = cam.ViewportToWorldPoint(viewportPosition1);
        worldPosition2 = cam.ViewportToWorldPoint(viewportPosition2);
        ball.worldPosition1 = worldPosition1;
        ball.worldPosition2 = worldPosition2;
        ball.ChangePosition(cam.ViewportToWorldPoint(initPostion));
        distanceLocate = GameObject.Find("Distance").GetComponent<DistanceLocate>();
    }
    void Update(){
        worldPosition1 = cam.ViewportToWorldPoint(viewportPosition1);
        worldPosition2 = cam.ViewportToWorldPoint(viewportPosition2);
        ball.worldPosition1 = worldPosition1;
        ball.worldPosition2 = worldPosition2;
        distanceLocate.worldPosition1 = worldPosition1;
        Vector3 targetPosition = transform.position;
        // speed is in world units per second, so the pan rate does not depend on the frame rate.
        targetPosition.x += speed * Time.deltaTime;
        transform.position = targetPosition;
    }

}
