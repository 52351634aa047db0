using UnityEngine;
using TMPro;

/// <summary>
/// Distance is static so the total survives scene loads and bonus scenes can add to it.
/// </summary>
public class Distance : MonoBehaviour
{
    public TextMeshPro distanceText;
    public static float distance;
    public static float lastDistance;
    public GameObject ball;
    // Start is called before the first frame update
    void Start()
    {   
        ball = GameObject.FindWithTag("Player");
    }
    // Update is called once per frame
    void Update()
    {   

    // The ball may not exist yet on the first frame, so the lookup is tried again until it is
    // found.
    if(ball == null){
            ball = GameObject.FindWithTag("Player");
        }else{
           // Adds only horizontal travel, so moving left takes distance away.
           distance += ball.GetComponent<Rigidbody2D>().velocity.x * Time.deltaTime;
            distanceText.text = distance.ToString("0");
        }
    }
}
