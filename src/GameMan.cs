/*
 * Holds the round state that the camera and mummy scripts read. Click hides the menu objects,
 * clears reset and starts the timer. When the Player collides while the timer runs, count stops
 * it, shows the whole seconds, waits five seconds, then sets reset and shows the menu again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class GameMan : MonoBehaviour
{
    public bool kamera;
    public GameObject play;
    public GameObject leave;
    public GameObject text;
    public bool reset;
    public float time;
    int czas;
    bool licz;

    public Text Stoper;
    void Start()
    {
        
        kamera = false;
        reset = false;
        time = 0;
        Cursor.visible = true;
    }

    // Update is called once per frame
    void Update()
    {
        if(licz == true)
        {
            time = time + Time.deltaTime;
            // The cast truncates, so 12.8 seconds is shown as 12.
            czas = (int)time;
        }
    }
    public void Click()
    {
        kamera = true;
        leave.SetActive(false);
        play.SetActive(false);
        text.SetActive(false);
        reset = false;
        Cursor.visible = false;
        licz = true;
    }
    public void Exit()
    {
        Application.Quit();
    }
    private void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "Player" && licz == true)
        {
            StartCoroutine("count");
        }
       
    }
    IEnumerator count()
    {
        licz = false;
        Cursor.visible = true;
        text.SetActive(true);
        Stoper.text = "Time: " + czas.ToString();
        yield return new WaitForSeconds(5);
        Stoper.text = "Mummy Maze";
        // Reset stays true until the next Click, so the other scripts hold their objects at their
        // start positions every frame.
        reset = true;
        leave.SetActive(true);
        play.SetActive(true);
        time = 0;
    }
}
