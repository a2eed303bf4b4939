/*
 * A "Droped2" trigger sets droped2 and plays a sound. A "PutDown2" trigger starts easing the box
 * toward endPosGameobject2 each physics step, with its rotation reset to zero.
 */
using UnityEngine;

public class BoxNotMoveable8_2 : MonoBehaviour
{
    public bool droped2;

    public GameObject endPosGameobject2;

    Vector3 startPos;
    Vector3 endPos;
    bool moveDown2;

    public AudioClip boxIsDown;
    AudioSource audio;

    // Use this for initialization
    void Start()
    {
        audio = GetComponent<AudioSource>();
        moveDown2 = false;
    }

    void FixedUpdate()
    {
        startPos = gameObject.transform.position;

        if (moveDown2 == true)
        {
            endPos = endPosGameobject2.transform.position;
            // Because startPos is the current position, the box closes a fixed fraction of the gap
            // each step and approaches the marker asymptotically.
            gameObject.transform.position = Vector3.Lerp(startPos, endPos, 10 * Time.deltaTime);

            gameObject.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        }
    }

    void OnTriggerEnter(Collider other)
    {

        if (other.tag == "Droped2")
        {
            droped2 = true;
            audio.PlayOneShot(boxIsDown, 1f);
        }

        if (other.tag == "PutDown2")
        {
            moveDown2 = true;
        }
    }
}
