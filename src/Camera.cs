/*
 * Runs the intro camera: once the game manager sets kamera, it rises one unit per second until its
 * height reaches 5.5, then follows the player at a fixed offset, and it snaps back to its start
 * for as long as reset is set.
 */
using UnityEngine;

public class Camera : MonoBehaviour
{
    Vector3 pos;
    GameObject player;
    Vector3 offset;
    GameMan gm;
    public GameObject Man;
    private bool risen;
    Vector3 first;
    void Start()
    {
        first= transform.position;
        pos = transform.position;
        player = GameObject.FindGameObjectWithTag("Player");
        // The offset is chosen so that the player's starting position plus the offset equals this
        // fixed point, and following keeps that framing.
        offset = new Vector3(0, 5.515904f, -44.68f) - player.transform.position;
        gm = Man.GetComponent<GameMan>();
    }

    // Update is called once per frame
    void Update()
    {
        if (pos.y <= 5.5f  && gm.kamera== true) { pos.y +=  1f * Time.deltaTime; transform.position = pos; }
        if (pos.y >= 5.5f) risen = true; else { risen = false; }
        if (risen == true) 
        {
            transform.position = player.transform.position + offset;
        }
        if(gm.reset == true)
        {
            pos = first;
            transform.position=first;
        }
    }
}
