/*
 * Sets droped1 or droped2 and plays a sound when the box enters the matching trigger. A "PutDown"
 * or "PutDown2" trigger makes the box ease toward one of two markers each physics step, with its
 * rotation reset to zero. MovePlayerDown6 reads droped1 from one box and droped2 from another to
 * decide whether the player falls.
 */
using UnityEngine;

public class BoxNotMoveable6_1 : MonoBehaviour
{
    public bool droped1;
    public bool droped2;

    public GameObject endPosGameobject1;
    public GameObject endPosGameobject2;

    Vector3 startPos;
    Vector3 endPos;
    bool moveDown1;
    bool moveDown2;

    public AudioClip boxIsDown;
    AudioSource audio;

    // Use this for initialization
    void Start()
    {
        audio = GetComponent<AudioSource>();
        moveDown1 = false;
        moveDown2 = false;
    }

    void FixedUpdate()
    {
        startPos = gameObject.transform.position;
        if (moveDown1 == true)
        {
            endPos = endPosGameobject1.transform.position;
            gameObject.transform.position = Vector3.Lerp(startPos, endPos, 10 * Time.deltaTime);

            gameObject.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        }

        // Runs only while droped1 is false. When both moves are active, this assignment uses the
        // same startPos as the first and replaces the first block's result.
        if (moveDown2 == true && droped1 == false)
        {
            endPos = endPosGameobject2.transform.position;
            gameObject.transform.position = Vector3.Lerp(startPos, endPos, 10 * Time.deltaTime);

            gameObject.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        }
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Droped1")
        {
            droped1 = true;
            audio.PlayOneShot(boxIsDown, 1f);
        }
        if (other.tag == "Droped2")
        {
            droped2 = true;
            audio.PlayOneShot(boxIsDown, 1f);
        }

        if (other.tag == "PutDown")
        {
            moveDown1 = true;
        }

        if (other.tag == "PutDown2")
        {
            moveDown2 = true;
        }

        // A "Collider" trigger only plays the sound and sets no flag.
        if (other.tag == "Collider")
        {
            audio.PlayOneShot(boxIsDown, 1f);
        }
    }
}
