using UnityEngine;

/// <summary>
/// Scrolls the renderer's main texture sideways over time so the background seems to move.
/// </summary>
public class BackGroundScroller : MonoBehaviour
{
    [Range(-2f, 2f)]
    public float speed = 1f;
    private float offset;
    private Material material;

    // Start is called before the first frame update
    void Start() {
        // Reading .material gives this renderer its own material instance, so other objects
        // sharing it do not scroll.
        material = GetComponent<Renderer>().material;
    }

    // Update is called once per frame
    void Update(){
        // At speed 1 the offset grows by 0.1 per second; a negative speed scrolls the other way.
        offset += (Time.deltaTime * speed) / 10f;
        material.SetTextureOffset("_MainTex", new Vector2(offset, 0));
    }
}
