/*
 * Acts as the drop zone on the glass. A Fruite-tagged item entering its trigger is fixed onto the
 * juice object, loses its Drag and Drag_Decorate components and gets Drag2 instead. A sound and
 * Decoration_Controller particles mark each drop.
 */
using UnityEngine;

public class Slush_Decorate : MonoBehaviour
{
    public static Slush_Decorate instance;
    public GameObject juice;
    public bool isInside;

    // Start is called before the first frame update
    void Start()
    {
        instance = this;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Fruite")
        {
            GameObject.Find("Sound_Manager").GetComponent<Sound_Effect>().effect_SoundPlay();
            isInside = false;
          
            Destroy(collision.gameObject.GetComponent<Drag>());
            // Setting parent keeps the world position, so the next lines overwrite local position
            // and scale to seat each item at (0, 50) in juice space at half size.
            collision.gameObject.transform.parent = juice.transform;
            collision.gameObject.GetComponent<RectTransform>().localPosition =new Vector3(0, 50, 0);
            collision.gameObject.transform.localScale = new Vector2(0.5f, 0.5f);
            collision.gameObject.GetComponent<Canvas>().sortingOrder = 40;
            Destroy(collision.gameObject.GetComponent<Drag_Decorate>());
          
            FindObjectOfType<Decoration_Controller>().gud.Play();
            FindObjectOfType<Decoration_Controller>().lite.Play();

            // This check stops a second Drag2 from being added if the item enters again.
            if (!collision.gameObject.GetComponent<Drag2>())
            {
                collision.gameObject.AddComponent<Drag2>();
            }
        }
    }
    public void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Fruite")
        {
            isInside = true;
        }

    }
}
