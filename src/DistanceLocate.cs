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
        // Puts the label 0.8 of the way from the view's centre to its top-right corner, so it stays
        // inside the view as the camera pans.
        Vector3 centre = Camera.main.transform.position;
        Vector3 position = new Vector3(Mathf.Lerp(centre.x, worldPosition1.x, 0.8f), Mathf.Lerp(centre.y, worldPosition1.y, 0.8f), 0);
        rectTransform.position = position;
    }
}
