/*
 * Lays out numbered scale marks every 5 units, keeping them xOffset ahead of the ball, and drags
 * the line along behind the ball. Each GenerateScales call adds at most one mark, so marks catch
 * up one per frame.
 */
using UnityEngine;
using TMPro;

public class ScoreLine : MonoBehaviour
{
    public float xOffset = 50f;
    private float scaleInterval = 5f;
    private GameObject ball;
    public Transform line;
    public GameObject scalePrefab;
    private float lastGeneratedScaleX;
    void Start(){
        ball = PlayerStats.Instance.GetBall();
        // Starting at -5 makes the first mark land at x 0.
        lastGeneratedScaleX = -scaleInterval;
        GenerateScales();
    }
    void GenerateScales(){
        float scaleX = lastGeneratedScaleX + scaleInterval;
        if (ball.transform.position.x + xOffset > scaleX){
            GameObject scaleObj = Instantiate(scalePrefab, new Vector3(scaleX, line.transform.position.y, 0f),Quaternion.identity, transform);
            TextMeshPro scaleText = scaleObj.GetComponent<TextMeshPro>();
            if (scaleText != null){
                scaleText.text = Mathf.RoundToInt(scaleX).ToString();
            }
            // 更新上次产生标尺的位置
            lastGeneratedScaleX = scaleX;
        }
    }
    void Update(){
        if (ball.transform.position.x > xOffset){
            UpdateLinePosition();
        }
        GenerateScales();
    }
    void UpdateLinePosition(){
        // The line sits xOffset behind the ball: with the ball at 80 and an offset of 50, the line
        // is at 30.
        line.transform.position = Vector3.right * (ball.transform.position.x - xOffset);
    }
}
