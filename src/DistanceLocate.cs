using UnityEngine;

public class DistanceLocate : MonoBehaviour
{
    public Vector3 worldPosition1;
    private RectTransform rectTransform;

    void Start()
    {
       rectTransform = GetComponent<RectTransform>();
    }

    void Update()
    {
        // Scales the top-right corner by 0.8 to keep the label inside the view, assuming the view
        // is roughly centred on the origin.
        Vector3 position = new Vector3(worldPosition1.x*0.8f, worldPosition1.y*0.8f, 0);
        rectTransform.position = position;
    }
}
