/*
 * Moves the player rigidbody from held keys on each physics step and changes its speed. On each
 * collision it removes anything not tagged Terrain, plays a sound and updates the static score and
 * collision count. These statics are shared with Score. Before a sphere or cube is hit, ad and ad2
 * must be set, and Audio and Audio2 Start must have run.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class script : MonoBehaviour
{
    public Rigidbody rb;
    public static int count;
    public Audio ad;
    public Audio2 ad2;
    public float speed = 1f;
   
    void FixedUpdate()
    {
        if (Input.GetKey("a"))
        {
            // Each held key adds speed times step time times 10 straight to velocity; with speed 1
            // and a 0.02 s step that is 0.2 per step.
            rb.AddForce(-speed * Time.deltaTime * 10f, 0f, 0f, ForceMode.VelocityChange);
        }
        if (Input.GetKey("d"))
        {
            rb.AddForce(speed * Time.deltaTime * 10f, 0f, 0f, ForceMode.VelocityChange);
        }
        if (Input.GetKey("w"))
        {
            rb.AddForce(0f, 0f, speed * Time.deltaTime * 10f, ForceMode.VelocityChange);
        }
        if (Input.GetKey("s"))
        {
            rb.AddForce(0f, 0f, -speed * Time.deltaTime * 10f, ForceMode.VelocityChange);
        }
        if (Input.GetKey("k"))
        {
            rb.AddForce(0f, speed * Time.deltaTime * 10f, 0f, ForceMode.VelocityChange);
        }
        if (Input.GetKey("q"))
        {
            // Turns the player 10 degrees per physics step about the vertical axis through its own
            // body.
            transform.RotateAround(rb.position, Vector3.up, 10f);
        }
        if (Input.GetKey("e"))
        {
            transform.RotateAround(rb.position, -Vector3.up, 10f);
        }
        //extra function on keys*
        if (Input.GetKey("p"))
        {
            speed = 0;
        }
        if (Input.GetKey("b"))
        {
            // Speed has no bounds: while held, b adds 3 and l removes 3 each step, and below zero
            // every direction key is reversed.
            speed += 3f;
        }
           if (Input.GetKey("l"))
        {
            speed -= 3f;
        }
           if (Input.GetKey(KeyCode.Escape))
        {
            // Leaving the scene does not reset count or Score.points.
            SceneManager.LoadScene(2);
        }
    }
    void OnCollisionEnter(Collision info)
    {
        // count is printed before the increment below, so the first collision reports 0.
        print("YOU COLLIDED WITH AN " + info.collider.tag + " AT YOUR " + count + " COLLISION");

        if (info.collider.tag != "Terrain")
        {
            // Destroy is deferred until after the current frame, so the tag checks below still
            // read this collider.
            Destroy(info.gameObject);
        }


        if (info.collider.tag == "Sphere")


        {
            ad.playred();

        }
        if (info.collider.tag == "Cube")


        {
            ad2.playgreen();

        }
        // A sphere costs 100 points and a cube earns 100, so the total can go below zero.
        if (info.collider.tag == "Sphere")
        {
            Score.points -= 100;

        }
        if (info.collider.tag == "Cube")
        {
            Score.points += 100;
        }
        

        

        // Counts every collision, terrain included.
        count++;
    }
   
}
