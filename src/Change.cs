using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Scene switches called from triggers and UI.
/// </summary>
public class Change : MonoBehaviour
{
    public BallController ball;

    // Start is called before the first frame update
    void Start()    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void change()    {
        SceneManager.LoadScene("test");
    }
    public void changeToSpeedUp()    {
        SceneManager.LoadScene("SpeedUp");
    }
}
