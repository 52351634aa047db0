using UnityEngine;
using UnityEngine.SceneManagement;

public class GameOver : MonoBehaviour
{
    // Start is called before the first frame update
    void Start(){
        print("Gameover!");
        print("Press 'button' to play again");
    }

    // Update is called once per frame
    void Update(){
        // Space resets the static distance before reloading Main, so a new run counts from zero.
        if (Input.GetKeyDown(KeyCode.Space)){
            Distance.distance = 0;
            SceneManager.LoadScene("Main");
        }
    }
}
