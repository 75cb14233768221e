/*
 * Animates a recipe-book page turn. Each button shows Bountry_page and rotates it over one second
 * with iTween, while a coroutine swaps the visible page objects partway through so the change
 * appears under the turning page. The Next and Previous buttons are toggled at once, so only the
 * opposite direction can be pressed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using UnityEngine.SceneManagement;
/// <summary>
/// Two-state recipe book: Next shows Right_page[2] and Left_Page[1], Previous restores
/// Right_page[0] and Left_Page[0].
/// </summary>
public class Selected_Scene : MonoBehaviour {

	/// <summary>
	/// Right_page needs at least three entries and Left_Page at least two, as the coroutines index
	/// them.
	/// </summary>
	public GameObject[] Right_page;
	public GameObject[] Left_Page;
	public GameObject Bountry_page, Next_Btn,Previous_Btn;
    void Start () {

		
		
	}
    public void OnClicNext()
    {
       
         GameObject.Find("Sound_Manager").GetComponent<Sound_Effect>().Click_SoundPlay();
        Bountry_page.SetActive(true);
        iTween.RotateTo(Bountry_page, iTween.Hash("y", 180f, "islocal", true, "easetype", iTween.EaseType.linear,"time",1f));
        // page1_method swaps the right side at 0.3 s; 0.5 s later, at 0.8 s, it hides the turning
        // page and swaps the left side, before the 1 s rotation ends.
        StartCoroutine(page1_method());
       Next_Btn.SetActive(false);
        Previous_Btn.SetActive(true);
    }
    IEnumerator page1_method()
    { 
        yield return new WaitForSeconds(0.3f);
        Right_page[2].SetActive(true);
        Right_page[0].SetActive(false);
        Right_page[1].SetActive(false);
         yield return new WaitForSeconds(0.5f);
        Bountry_page.SetActive(false);
        Left_Page[1].SetActive(true);
        Left_Page[0].SetActive(false);
    }

    public void OnClickPrevious()
    {
        GameObject.Find("Sound_Manager").GetComponent<Sound_Effect>().Click_SoundPlay();
        Bountry_page.SetActive(true);
         iTween.RotateTo(Bountry_page, iTween.Hash("y", 0f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
        StartCoroutine(page01_Method());
         Next_Btn.SetActive(true);
        Previous_Btn.SetActive(false);
    }
    IEnumerator page01_Method()
    {
        // At 0.5 s the left side swaps back to Left_Page[0].
        yield return new WaitForSeconds(0.5f);
        Left_Page[1].SetActive(false);
        Left_Page[0].SetActive(true);
         yield return new WaitForSeconds(0.5f);
        Bountry_page.SetActive(false);
        Right_page[2].SetActive(false);
        Right_page[1].SetActive(false);
        Right_page[0].SetActive(true);
    }
	
}
