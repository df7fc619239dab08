/*
 * Moves a UI marker to where a target appears on screen, clamped to the screen edges, and labels
 * it with the distance in metres. Update calls UpdateMarker each frame, which then calls
 * OffScreenChecker. That method shows the marker when the target is off screen and otherwise
 * defers to ProximityChecker.
 */
using UnityEngine;
using UnityEngine.UI;

public class WaypointMarker : MonoBehaviour
{
    [SerializeField] Image marker;
    public Transform target;
    [SerializeField] Text distanceText;

    [SerializeField] Vector3 offset;

    Vector3 screenCenter, screenHeight, screenWidth;

    RectTransform pointerRectTransform;

    void Start()
    {
        screenCenter = new Vector3(Screen.width / 2, Screen.height / 2, Camera.main.transform.position.z);
        screenHeight = new Vector3(Screen.width / 2, Screen.height, Camera.main.transform.position.z);
        screenWidth = new Vector3(Screen.width, Screen.height / 2, Camera.main.transform.position.z);
        pointerRectTransform = marker.GetComponent<RectTransform>();
    }

    void Update()
    {
         UpdateMarker();
    }

    public void UpdateMarker()
    {
        // The bounds keep the whole marker on screen. For a 1920-wide screen and a 40-pixel
        // marker, minX is 20 and maxX is 1900.
        float minX = marker.GetPixelAdjustedRect().width / 2;
        float maxX = Screen.width - minX;
        float minY = marker.GetPixelAdjustedRect().height / 2;
        float maxY = Screen.height - minY;


        Vector2 pos = Camera.main.WorldToScreenPoint(target.position + offset);
        //      if behind
        if (Vector3.Dot(target.position - transform.position, transform.forward) < 0)
        {
            if (pos.x < Screen.width / 2)
            {
                pos.x = maxX;
            }
            else
            {
                pos.x = minX;
            }
        }

        pos.x = Mathf.Clamp (pos.x, minX, maxX);
        pos.y = Mathf.Clamp (pos.y, minY, maxY);

        marker.transform.position = pos;

        distanceText.text = ((int)Vector3.Distance(target.position, transform.position)).ToString() + "m";
        OffScreenChecker((int)Vector3.Distance(target.position, transform.position));
    }

    /// <summary>
    /// Targets closer than 500 units hide the marker and its text. Targets at 500 or more show
    /// them.
    /// </summary>
    public void ProximityChecker(int distance)
    {
        if (distance < 500)
        {
            marker.enabled = false;
            distanceText.enabled = false;
        }
        else
        {
            marker.enabled = true;
            distanceText.enabled = true;
        }
    }
    public void OffScreenChecker(int distance)
    {
        Vector3 location = Camera.main.WorldToScreenPoint(target.position);

        // Both offsets are the target's distance from the screen centre along one axis. On a
        // 1920-wide screen, x = 2000 gives offsetX 1040, which is more than 960, so the marker
        // stays visible.
        float offsetX = Vector3.Distance(new Vector3(Screen.width / 2, 0, 0), new Vector3(location.x, 0, 0));
        float offsetY = Vector3.Distance(new Vector3(0, Screen.height / 2, 0), new Vector3(0, location.y, 0));

        // Uses the target's position without offset, so this test can differ from where the marker
        // was placed.
        if (offsetX > Screen.width / 2 || offsetY > Screen.height / 2)
        {
            marker.enabled = true;
            distanceText.enabled = true;
        }
        else
        {
            ProximityChecker(distance);
        }
    }
}
