/*
 * Turns left-mouse drags into physical lines. A press spawns a line prefab, and holding the button
 * appends the cursor's world position to the line's renderer and edge collider. Release starts the
 * line's Dissolve and resets the state for the next stroke. The renderer and collider stop
 * updating once the stroke's total length passes maxLength.
 */
using System.Collections.Generic;
using UnityEngine;

public class DrawLine : MonoBehaviour
{
    public GameObject prefab;
    private LineRenderer lineRenderer;
    private EdgeCollider2D edgeCollider;
    private List<Vector2> points = new List<Vector2>();
    public int maxLength = 15;

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // 按下鼠标左键
            PrepareDrawing();
        }
        else if (Input.GetMouseButton(0))
        {
            // 按住鼠标左键
            StartDrawing();
        }
        else if (Input.GetMouseButtonUp(0))
        {
            // 松开鼠标左键
            EndDrawing();
        }
    }

    // 准备绘制线条
    private void PrepareDrawing()
    {
        // 实例化线条预制体
        GameObject lineObject = Instantiate(prefab, Vector3.zero, Quaternion.identity);

        // 获取线条组件和碰撞器组件
        lineRenderer = lineObject.GetComponent<LineRenderer>();
        edgeCollider = lineObject.GetComponent<EdgeCollider2D>();
    }

    // 开始绘制线条
    private void StartDrawing()
    {
        Vector2 worldPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // The point is kept even past the limit, so later lengths include it and the line stays
        // frozen until release.
        points.Add(worldPoint);
        // 计算线条长度
        float lineLength = 0f;
        for (int i = 1; i < points.Count; i++)
        {
            lineLength += Vector2.Distance(points[i], points[i-1]);
        }
        if (lineLength > maxLength)
            return;
        // The vertex count follows the list, so every held frame adds a vertex even when the mouse
        // has not moved.
        lineRenderer.positionCount = points.Count;
        lineRenderer.SetPosition(points.Count - 1, new Vector3(worldPoint.x, worldPoint.y, 0f));
        edgeCollider.points = points.ToArray();
    }

    // 绘制完成
    private void EndDrawing()
    {
        lineRenderer.GetComponent<Dissolve>().StartDissolve();
        lineRenderer = null;
        edgeCollider = null;
        this.points.Clear();
    }
}
