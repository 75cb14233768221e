/*
 * Runs the glass-choosing and machine-pouring steps. Start sets the fruit's icon, recipe fill
 * image and layer sprites, and a glass button stores a 1-based choice in the static glass_value.
 * The next button then swaps to the machine with the matching glass front, and the pour button
 * starts a fill that Update advances until it is full. Calls must come in that order, because
 * Start resets glass_value to 0.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class SlushMainController : MonoBehaviour
{
    public static int glass_value;
    public GameObject NextItem_btn;

    public GameObject galss_obj, Machine_obj;
    public Image juice_image;

    public GameObject Next_Scene;

    public GameObject layer;

    public Image Glass_Front;
    public Sprite[] GlassSprite;

    public Sprite[] fruite_recipe;
    public Image[] layer_Png;

    public Sprite[] layer_aprite1;
    public Sprite[] layer_aprite2;

    public Image fruite;
    public Sprite[] fruite_icon;

    public ParticleSystem[] hit;


    public GameObject slush_line;
    bool IsJuice;

    public Image glass_front;
    public Sprite[] front_sprite;
    public GameObject cup_content;
    public GameObject hand;

    // Start is called before the first frame update
    void Start()
    {
        // The cup animation plays for 0.4 s before CupContentMethod turns its Animator off.
        Invoke("CupContentMethod",0.4f);
        glass_value = 0;
        IsJuice = false;
        fruite.sprite = fruite_icon[Fruite_controller.fruite_value - 1];
        fruite.SetNativeSize();
        juice_image.sprite = fruite_recipe[Fruite_controller.fruite_value - 1];
        layer_Png[0].sprite = layer_aprite1[Fruite_controller.fruite_value - 1];
        layer_Png[1].sprite = layer_aprite2[Fruite_controller.fruite_value - 1];
    }
    void CupContentMethod(){

        cup_content.GetComponent<Animator>().enabled=false;

    }

    // Update is called once per frame
    void Update()
    {
        if (IsJuice)
        {
            // At 0.3 per second an empty fill takes about 3.3 s; fillAmount is clamped to 1, which
            // lets the equality test below be reached.
            juice_image.fillAmount += 0.3f * Time.deltaTime;
            if(juice_image.fillAmount == 1)
            {
                Next_Scene.SetActive(true);

                hit[0].Play();
                hit[1].Play();
                hit[2].Play();

                layer.SetActive(false);

                GameObject.Find("Sound_Manager").GetComponent<Sound_Effect>().StopLoopTime();
                slush_line.GetComponent<Animator>().enabled = false;
                // Clearing IsJuice makes the completion block run only once: it plays the
                // particles, hides the layer, ends the loop sound and stops the line animation.
                IsJuice = false;
            }
        }
    }

    public void OnclickGlassMethod(int a)
    {
       
        GameObject.Find("Sound_Manager").GetComponent<Sound_Effect>().Click_SoundPlay();

        glass_value = a;

        glass_front.sprite=front_sprite[a-1];

        NextItem_btn.SetActive(true);

    }

    public void onClickNextMachine()
    {

        GameObject.Find("Sound_Manager").GetComponent<Sound_Effect>().Click_SoundPlay();

        galss_obj.SetActive(false);
        Machine_obj.SetActive(true);
        NextItem_btn.SetActive(false);

        // With glass_value still 0 this would index -1, so OnclickGlassMethod must run first.
        Glass_Front.sprite = GlassSprite[glass_value - 1];

    }
    public void OnclicJuice_Function()
    {
        hand.SetActive(false);

        GameObject.Find("Sound_Manager").GetComponent<Sound_Effect>().Click_SoundPlay();
        GameObject.Find("Sound_Manager").GetComponent<Sound_Effect>().MachinePornig_Method();
        IsJuice = true;
        slush_line.GetComponent<Animator>().enabled = true;
        layer.SetActive(true);
    }    
}
