using UnityEngine;

/// <summary>
/// A tray topping follows the pointer while it is dragged, keeping its depth.
/// </summary>
public class Drag : MonoBehaviour
{
    public void OnMouseDrag()
    {
        Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        point.z = transform.position.z;
        transform.position = point;
    }
}
