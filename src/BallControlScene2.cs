using UnityEngine;

public class BallControlScene2 : MonoBehaviour
{
    public GameObject gameManager;
    // Start is called before the first frame update
    void Start()
    {    
    }

    // Update is called once per frame
    void Update()
    {        
    }

    /// <summary>
    /// Any collider carrying BallController loads the SpeedUp scene through the assigned game
    /// manager's Change component.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.GetComponent<BallController>()!=null){
            gameManager.GetComponent<Change>().changeToSpeedUp();
        }
    }
}
