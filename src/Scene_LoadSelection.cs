/*
 * Runs the menu screen. Choosing a card stores its number in the static Scene_Value and opens the
 * menu card, and loading switches to the Favourite_slush scene after a half-second delay.
 */
using LitJson;
using UnityEngine;
using UnityEngine.Purchasing;

using UnityEngine.SceneManagement;
using UnityEngine.Purchasing.Security;
using UnityEngine.UI;
using DG.Tweening;


public class Scene_LoadSelection : MonoBehaviour
{
    public GameObject menu_card, book , Reward_panel;

    public static int Scene_Value;

    public GameObject[] btn;

    void Start()
    {
        Scene_Value = 0;
    }	
    void Update()
    {
        // This is rechecked every frame, so all Player-tagged tk2dButtons stay disabled while the
        // reward panel or menu card is open and come back once both close.
        if (Reward_panel.activeInHierarchy ||   menu_card.activeInHierarchy)
        {
         foreach (GameObject t in GameObject.FindGameObjectsWithTag("Player"))
				{

                t.GetComponent<tk2dButton>().enabled=false;

				}
        }
        else
        {
             foreach (GameObject t in GameObject.FindGameObjectsWithTag("Player"))
				{

                t.GetComponent<tk2dButton>().enabled=true;

				}
        }
       
    }
    public void OnclickMecuCard_Method(int a)
    {
        Scene_Value = a;
        menu_card.SetActive(true);
        btn[0].SetActive(false);
        btn[1].SetActive(false);
        btn[2].SetActive(true);
        foreach (GameObject t in GameObject.FindGameObjectsWithTag("Player"))
        {

             t.GetComponent<tk2dButton>().enabled=false;

      
        }

    }
    public void OnclickLoad_Method()
    {

        // Invoke looks up Scene_load by name, so renaming that method stops the load.
        Invoke("Scene_load", 0.5f);
    
    }
    void Scene_load()
    {

        SceneManager.LoadScene("Favourite_slush");

    }                           

}
