/*
 * Fades a drawn line away after a delay and then deletes it. StartDissolve runs a coroutine that
 * waits waitTime seconds and then sets isDissolving. From then on, Update raises dissolveAmount
 * from 0 to 1 over dissolveTime seconds. It feeds that amount to an alpha gradient and to a
 * collider that shrinks toward the line's end, and destroys the object once the amount reaches 1.
 */
using System.Collections;
using UnityEngine;

public class Dissolve : MonoBehaviour
{
    public Color lineColor; // 要控制的线条的颜色
    public LineRenderer lineRenderer; // 线条组件
    public EdgeCollider2D lineCollider; // 线条碰撞器组件
    public float waitTime = 1f; // 开始消溶前的等待时间
    public float dissolveTime = 2f; // 消溶所用的总时间
    private float dissolveTimer; // 计时消溶时间
    private bool isDissolving; // 是否正在消溶

    // Start is called before the first frame update
    void Start()
    {   
        // 获取线条组件
        lineRenderer = GetComponent<LineRenderer>();
        // 获取线条碰撞器组件
        lineCollider = GetComponent<EdgeCollider2D>();
        
    }
    // 开始消溶
    public void StartDissolve()
    {
        StartCoroutine(DissolveCoroutine());
    }
    // Update is called once per frame
    void Update()
    {        
        if (isDissolving)
        {
            dissolveTimer += Time.deltaTime;
            // For example, a dissolveTime of 2 with 0.5 s elapsed gives 0.25.
            float dissolveAmount = dissolveTimer / dissolveTime;
            // 更新线条的溶解进度
            SetDissolveAmount(dissolveAmount);
            
            // 更新线条碰撞器的点位置
            UpdateColliderPoints(dissolveAmount);
            if (dissolveAmount >= 1f)
            {
                Destroy(gameObject);
            }
        }
    }
    // 消溶协程
    private IEnumerator DissolveCoroutine()
    {
        yield return new WaitForSeconds(waitTime);
        isDissolving = true;
    }

    // 设置线条的溶解进度
    private void SetDissolveAmount(float dissolveAmount)
    {
        // 更新线条的渐变颜色
        Gradient gradient = new Gradient();
        gradient.SetKeys(
            new GradientColorKey[] { new GradientColorKey(lineColor, 0f), new GradientColorKey(lineColor, 1f) },
            new GradientAlphaKey[] { new GradientAlphaKey(0f, dissolveAmount), new GradientAlphaKey(1f, dissolveAmount+0.05f)             }
        );
        // 设置线条的渐变颜色
        lineRenderer.colorGradient = gradient;
    }

    // 更新线条碰撞器的点位置
    private void UpdateColliderPoints(float dissolveAmount)
    {
        // Keeps only the last fraction of the points and never fewer than one: 20 points at 0.25
        // keep 15.
        int numPoints = Mathf.Max(Mathf.FloorToInt((1f - dissolveAmount) * lineRenderer.positionCount), 1);
        Vector2[] points = new Vector2[numPoints];
        for (int i = 0; i < numPoints; i++)
        {
            points[i] = lineRenderer.GetPosition(lineRenderer.positionCount - numPoints + i);
        }
        lineCollider.points = points;
        // Each frame lerps from the current radius, so the shrinking compounds and the radius
        // reaches 0 at 1.
        lineCollider.edgeRadius = Mathf.Lerp(lineCollider.edgeRadius, 0f, dissolveAmount);
    }
}
