using UnityEngine;

/// <summary>
/// Pressing a tray item leaves it in place and spawns a copy under Tray, scaled to itemScale.
/// </summary>
public class Drag_Decorate : MonoBehaviour
{
    public GameObject Tray;
    public Vector3 itemScale;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnMouseDown()
    {
        GameObject drag_item = Instantiate(gameObject);
        drag_item.transform.GetComponent<RectTransform>().localScale = itemScale;

        // Parent is set, keeping the local scale, before the position so that localPosition is read
        // in Tray's space.
        drag_item.transform.SetParent(Tray.transform, false);
        drag_item.transform.localPosition = gameObject.transform.localPosition;
    }
}
