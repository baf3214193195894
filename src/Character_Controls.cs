/*
 * Drives a 2D player body from the keyboard: W and S push it along its right axis, Space tries a
 * jump, and collisions with objects tagged GroundObjs decide whether jumping is allowed. Touching
 * a collider named Motherboard loads nextScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Character_Controls : MonoBehaviour
{
    public float jumpSpeed = 1f;
    public float walkSpeed = 1f;
    /// <summary>
    /// Default is negative, so S pushes opposite to W.
    /// </summary>
    public float walkSpeedLeft = -1.02f;
    public bool grounded = true;
    public bool canJump = true;
    public string nextScene;
    /// <summary>
    /// Counts ground colliders touched at once; resting on two platforms gives 2, and leaving one
    /// leaves 1 so grounded stays true.
    /// </summary>
    int groundContacts;

    // Use this for initialization
    void Start()
    {

    }
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.W))
        {
            GetComponent<Rigidbody2D>().AddForce(transform.right * walkSpeed);
        }
        if (Input.GetKeyDown(KeyCode.Space))
        {
            jump();
        }
        if (Input.GetKey(KeyCode.S))
        {
            GetComponent<Rigidbody2D>().AddForce(transform.right * walkSpeedLeft);
        }
        // Runs after the Space check, so jump sees canJump from the previous frame.
        if (grounded == true)
        {
            canJump = true;
        }
        if (grounded == false)
        {
            canJump = false;
        }
    }

    public void jump()
    {
        if (canJump == true)
        {
            GetComponent<Rigidbody2D>().AddForce(transform.up * jumpSpeed);
        }
        if (canJump == false)
        {
            Debug.Log("Cannot jump");
        }
    }

    public void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.name == "Motherboard")
        {
            SceneManager.LoadScene(nextScene);
        }
    }

    public void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.tag == "GroundObjs")
        {
            groundContacts++;
            grounded = true;
        }
    }

    public void OnCollisionExit2D(Collision2D coll)
    {
        if (coll.gameObject.tag == "GroundObjs")
        {
            grounded = --groundContacts > 0;
        }
    }
}
