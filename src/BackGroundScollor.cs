/*
 * Scrolls this renderer's texture sideways by adding a frame-time-scaled amount to an offset every
 * frame.
 */
using UnityEngine;

public class BackGroundScollor : MonoBehaviour
{
    [Range(-1f, 1f)]
    public float scrollSpeed = 0.5f;
    private float offset;
    private Material mat;

    void Start(){
        mat = GetComponent<Renderer>().material;
    }

    void Update(){
        // For example, a speed of 0.5 moves the offset 0.05 per second.
        offset += (Time.deltaTime * scrollSpeed) / 10f;
        mat.SetTextureOffset("_MainTex", new Vector2(offset, 0));
    }

    void LateUpdate(){

    }
}
