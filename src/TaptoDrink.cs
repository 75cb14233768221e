/*
 * Handles press-and-hold drinking. While the pointer is held, Update drains the slush image and
 * each child image of SlushCount; releasing pauses both the drain and the loop sound. Emptying
 * shows the next and again prompts, plays stars and disables the drink collider until againeat
 * refills everything to 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TaptoDrink : MonoBehaviour
{
    public Image SlushImage;
    public GameObject SlushCount;
    bool isDrink;

    public GameObject nextBtn;
    public GameObject taptoagian, taptodrink;
    // Start is called before the first frame update
    void Start()
    {
        isDrink = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (isDrink)
        {
            // The main fill drops 0.3 per second, about 3.3 s of holding from full, while the
            // children drain 0.9 per second and empty in about 1.1 s; every child needs an Image.
            SlushImage.fillAmount -= 0.3f * Time.deltaTime;
          

            for(int i=0; i< SlushCount.transform.childCount; i++)
            {
                SlushCount.transform.GetChild(i).GetComponent<Image>().fillAmount -= 0.9f * Time.deltaTime;
            }

            // fillAmount clamps at 0, so this exact test is reached; clearing isDrink makes the
            // completion run only once.
            if (SlushImage.fillAmount == 0)
            {
                nextBtn.SetActive(true);
                FindObjectOfType<Decoration_Controller>().star1.Play();
                FindObjectOfType<Decoration_Controller>().star2.Play();

                GameObject.Find("Sound_Manager").GetComponent<Sound_Effect>().StopLoopTime();

                GameObject.Find("Sound_Manager").GetComponent<Sound_Effect>().LevelComplete_Method();


                taptoagian.SetActive(true);
                taptodrink.GetComponent<BoxCollider2D>().enabled = false;
                isDrink = false;
            }
        }
    }
    public void OnMouseDown()
    {
        isDrink = true;

        GameObject.Find("Sound_Manager").GetComponent<Sound_Effect>().DinkEating_Sound();
    }

    public void OnMouseUp()
    {
        isDrink = false;

        GameObject.Find("Sound_Manager").GetComponent<Sound_Effect>().StopLoopTime();
    }


    public void againeat()
    {

        taptoagian.SetActive(false);
        taptodrink.GetComponent<BoxCollider2D>().enabled = true;
         SlushImage.fillAmount=1;
        for (int i = 0; i < SlushCount.transform.childCount; i++)
         {
             SlushCount.transform.GetChild(i).GetComponent<Image>().fillAmount = 1;
         }

    }
   
}
