/*
 * Drives the final decorating stage of a slush. Start shows the glass and slush image for the
 * chosen fruit, then button handlers move the screen from the straw step to the decoration trays
 * and on to the drinking step. Straw_Add, Slush_Decorate and TaptoDrink read and play this class's
 * public particles, hand hints and straw list, so those fields must stay assigned.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Decoration_Controller : MonoBehaviour
{
    public SpriteRenderer glass_sprite;
    public UnityEngine.UI.Image Slush;
    public Sprite[] slushSprite;
    public GameObject StrawDta, Decoration_Dta;

    public GameObject next,taptodinknext;
    public GameObject decorationbtbn, tappbtn;

    public ParticleSystem  hit  , gud, lite,star1,star2;

    public GameObject[] straw, tray;
    public GameObject decorationglass;
   
    public GameObject hand , hand1;
    public GameObject cap;
    // Start is called before the first frame update
    void Start()
    {      

        // Fruite_controller.fruite_value is 1-based, so a value of 3 picks slushSprite[2]; it must
        // be set before this scene loads.
        glass_sprite.sprite = slushSprite[Fruite_controller.fruite_value - 1];
        Slush.sprite = slushSprite[Fruite_controller.fruite_value - 1];

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void OnClickDecoRtionNext()
    {

        GameObject.Find("Sound_Manager").GetComponent<Sound_Effect>().Click_SoundPlay();
        next.SetActive(false);
        StrawDta.SetActive(false);
        Decoration_Dta.SetActive(true);
        taptodinknext.SetActive(true);

        hand.SetActive(false);
        hand1.SetActive(false);

    }

    /// <summary>
    /// a is 1-based, and every tray is hidden first so exactly one ends up shown; for example, a =
    /// 2 leaves only tray[1] active.
    /// </summary>
    public void onClickItemTray(int a)
    {
        for(int i = 0; i < tray.Length; i++)
        {
            tray[i].SetActive(false);
        }

        tray[a - 1].SetActive(true);
    }

    public void Tap_TodrinkNext()
    {
        decorationbtbn.SetActive(false);
        taptodinknext.SetActive(false);
        tappbtn.SetActive(true);

        decorationglass.GetComponent<BoxCollider2D>().enabled = true;
        cap.GetComponent<PolygonCollider2D>().enabled = false;

        for (int i = 0; i < FindObjectOfType<TaptoDrink>().SlushCount.transform.childCount; i++)
        {
            FindObjectOfType<TaptoDrink>().SlushCount.transform.GetChild(i).GetComponent<BoxCollider2D>().enabled = false;
        }

        for (int i = 0; i < tray.Length; i++)
        {
            tray[i].SetActive(false);
        }

    }
}
