/*
 * Plays all sounds from the Sound_Manager object, which other scripts fetch by name. Each method
 * plays one clip through the shared AudioSource with PlayOneShot. The pouring, machine, blender,
 * oven-start and drinking methods also set the source's loop flag, which only StopLoopTime clears.
 * Callers pair a looping start with StopLoopTime, as SlushMainController and TaptoDrink do.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
public class Sound_Effect : MonoBehaviour
{
    public static Sound_Effect instance;
    public AudioClip[] Drag_sound, Click_Sound, Effect_Sound;
    public AudioClip Water_Pour, Machine_Pour, Drinking_Eating, Slush_Pour;
    public AudioClip LevelComplete;
    public AudioClip StrawAdd;
    public AudioClip[] Fruite_Cutting;
    public AudioClip OvenStart ,OvenComplete ;
    public AudioClip Blender;
    AudioSource audio;
    // Start is called before the first frame update
    void Start()
    {
        instance = this;
       // audio is assigned only here, so methods that use it must not be called before this Start
       // runs.
       audio = this.GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void BlenderMethod()
    {
        audio.PlayOneShot(Blender);
        audio.loop = true;
    }

    public void OvenStart_Method()
    {
        audio.PlayOneShot(OvenStart);
        audio.loop = true;
    }
    public void OvenCompllteMethod()
    {
        audio.PlayOneShot(OvenComplete);
    }
    public void fruiteCut_Method()
    {
        // Random.Range with int bounds excludes the maximum, so rand is a valid index, for example
        // 0 to 2 for three clips; an empty array throws on the lookup.
        int rand = UnityEngine.Random.Range(0, Fruite_Cutting.Length);

        audio.PlayOneShot(Fruite_Cutting[rand]);
    }

    public void strawAdd_Method()
    {
        audio.PlayOneShot(StrawAdd);
    }

    public void LevelComplete_Method()
    {
        audio.PlayOneShot(LevelComplete);

    }
    public void WaterPouring_Method()
    {
        audio.PlayOneShot(Water_Pour);
        audio.loop = true;
    }
    public void MachinePornig_Method()
    {
        audio.PlayOneShot(Machine_Pour);
        audio.loop = true;
    }
    public void DinkEating_Sound()
    {
        audio.PlayOneShot(Drinking_Eating);
        audio.loop = true;
    }
    public void SlushPouring_Method()
    {
        audio.PlayOneShot(Slush_Pour);
        audio.loop = true;
    }
    public void StopLoopTime()
    {
        audio.loop = false;
    }
    public void Drag_SoundPlay()
    {
        int rand = Random.RandomRange(0, Drag_sound.Length);
        GetComponent<AudioSource>().PlayOneShot(Drag_sound[rand]);
    }

    public void Click_SoundPlay()
    {
        int rand = Random.RandomRange(0, Click_Sound.Length);
        GetComponent<AudioSource>().PlayOneShot(Click_Sound[rand]);
    }
    public void effect_SoundPlay()
    {
        int rand = Random.RandomRange(0, Effect_Sound.Length);
        GetComponent<AudioSource>().PlayOneShot(Effect_Sound[rand]);
    }
}
