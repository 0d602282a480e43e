/*
 * Moves the character from the horizontal and vertical input axes by setting its Rigidbody
 * velocity. It faces the character one of four ways, switches the walk animation on or off, and
 * holds it at its start while reset is set.
 */
using UnityEngine;
using UnityEngine.UI;
public class Mummy : MonoBehaviour
{
   
    Rigidbody rg;
    Animator anim;
    Vector3 first;
    public GameObject Man;
    GameMan gm;
    void Start()
    {
        first = transform.position;
        rg = GetComponent<Rigidbody>();
        anim = GetComponent<Animator>();
        gm = Man.GetComponent<GameMan>();
    }

    // Update is called once per frame
    void Update()
    {
        float x = Input.GetAxis("Horizontal");
        float z = Input.GetAxis("Vertical");

        if (x > 0)
        {
            transform.eulerAngles = new Vector3(0, 90, 0);
        }
        if (x < 0)
        {
            transform.eulerAngles = new Vector3(0, 270, 0);
        }
        // The z tests run after the x tests, so on a diagonal the z facing wins.
        if (z > 0)
        {
            transform.eulerAngles = new Vector3(0, 0, 0);
        }

        if (z < 0)
        {
            transform.eulerAngles = new Vector3(0, 180, 0);
        }
        if (z != 0 || x != 0)
        {
            anim.SetBool("isWalk", true);
        }
        else
        {
            anim.SetBool("isWalk", false);
        }
        Vector3 movement = new Vector3(x, 0, z) * 4f;
        // This replaces the whole velocity each frame, including the vertical part.
        rg.velocity = movement;
        if (gm.reset == true)
        {
            transform.position = first;
        }

    }


}
