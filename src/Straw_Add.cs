/*
 * Handles dropping a straw on the glass. Pressing swaps the first hand hint for the second. When
 * the straw touches a Player-tagged collider, it hides Glass-tagged objects and every straw listed
 * on Decoration_Controller, then shows this straw's own objects and the next button.
 */
using UnityEngine;

public class Straw_Add : MonoBehaviour
{
    public GameObject straw, starw1;
    public GameObject nextbtn;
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
        FindObjectOfType<Decoration_Controller>().hand.SetActive(false);
        FindObjectOfType<Decoration_Controller>().hand1.SetActive(true);

    }

    public void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            FindObjectOfType<Decoration_Controller>().hand1.SetActive(false);

            GameObject.Find("Sound_Manager").GetComponent<Sound_Effect>().strawAdd_Method();

            foreach (GameObject g in GameObject.FindGameObjectsWithTag("Glass"))
           {
               
                g.SetActive(false);
           }
                FindObjectOfType<Decoration_Controller>().hit.Play();

                // Every listed straw is hidden before straw and starw1 are shown, so only this
                // pick stays visible even if another was added earlier.
                for (int i = 0; i < FindObjectOfType<Decoration_Controller>().straw.Length; i++)
           {
               
                FindObjectOfType<Decoration_Controller>().straw[i].SetActive(false);
           }
           
            straw.SetActive(true);
            starw1.SetActive(true);
            nextbtn.SetActive(true);
        }
    }
}
