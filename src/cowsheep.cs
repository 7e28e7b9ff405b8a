/*
 * Plays a scripted farm scene. Start switches from the main camera to Cam1, and LastPointOfSws
 * switches back and hides opengate. Two seconds later, gatesopen shows closegate and hides the
 * control panel, and cowanim switches the sheep and cow to idle clips. GoatSound plays both animal
 * sounds together.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class cowsheep : MonoBehaviour {
    
    public GameObject opengate;
    public GameObject closegate;
    public Animation sheep;
    public Animation cow;
    public GameObject controlpanel;
    public GameObject Cam1;
    public GameObject Cam_Main;
    public AudioSource sheepAudio;
    public AudioSource CowAudio;

    void Start() {
        Cam_Main.SetActive(false);
        Cam1.SetActive(true);
    }
    void Update() {
        
    }

    public void LastPointOfSws()
    {
        // Invoke finds these methods by their name strings, so renaming gatesopen or cowanim would
        // quietly stop these calls.
        Invoke("gatesopen", 2f);
        Invoke("cowanim", 2f);
        opengate.SetActive(false);
        Cam_Main.SetActive(true);
        Cam1.SetActive(false);
        Debug.Log("sheep& cow last point working");
    }

    public void GoatSound()
    {
        sheepAudio.Play();
        CowAudio.Play();
        Debug.Log("sheep& cow sound point working");
    }

    IEnumerator gateopennum()
    {
        yield return new WaitForSeconds(5f);
        closegate.SetActive(true);
    }

    public void gatesopen()
    {
        closegate.SetActive(true);
        controlpanel.SetActive(false);
        print("inovke called");
    }

    public void cowanim()
    {
        sheep.GetComponent<Animation>().Stop();
        sheep.GetComponent<Animation>().Play("idleEat");
        cow.GetComponent<Animation>().Stop();
        cow.GetComponent<Animation>().Play("idle3");
    }

}
