using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// One instance per scene setup; any later duplicate destroys its own object.
/// </summary>
public class PlayerStats : MonoBehaviour
{
    public enum GameStateEnum{
        Running, 
        GameOver
    }
    public GameStateEnum gameState;
    public GameStateEnum GameState { get { return gameState;}}
    private GameObject ball;
    public static PlayerStats Instance;
    void Awake(){
        if (Instance == null){
            Instance = this;
        }else {
            Destroy(gameObject);
        }
        // Runs even on a duplicate that is being destroyed, but only the stored Instance is ever
        // read.
        ball = GameObject.FindGameObjectWithTag("Player");
    }
    public GameObject GetBall(){
        return ball;
    }
    // Start is called before the first frame update
    void Start()
    {
        InitInk();
        gameState = GameStateEnum.Running;
    }
    void InitInk(){

    }
    public void GameOver(){
        gameState = GameStateEnum.GameOver;
        // Calls a method by name after 2 seconds.
        Invoke("RestartScene", 2f);
    }
    // Reloads the active scene, as the R key in ItemSpawner does.
    void RestartScene(){
        Distance.distance = 0;
        Destroy(ball);
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
    // Update is called once per frame
    void Update()
    {
    }
}
