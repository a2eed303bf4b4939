/*
 * Eases the box toward a marker once it enters a "PutDown" trigger. On touching a "Collider"
 * trigger it sets notMoveable1 and plays a sound; MovePlayerDown5 reads that flag to decide
 * whether the player falls.
 */
using UnityEngine;

public class BoxNotMoveable5 : MonoBehaviour
{
    public bool notMoveable1;

    public GameObject endPosGameobject;
    Vector3 startPos;
    Vector3 endPos;
    bool moveDown;

    public AudioClip boxIsDown;
    AudioSource audio;

    // Use this for initialization
    void Start()
    {
        audio = GetComponent<AudioSource>();
        moveDown = false;
    }

    void FixedUpdate()
    {
        startPos = gameObject.transform.position;

        if (moveDown == true)
        {
            endPos = endPosGameobject.transform.position;
            // startPos is re-read every step, so each step covers 10 × step time of the remaining
            // gap, about 20% at a 0.02 s step.
            gameObject.transform.position = Vector3.Lerp(startPos, endPos, 10 * Time.deltaTime);

            gameObject.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Collider")
        {
            audio.PlayOneShot(boxIsDown, 1f);
            notMoveable1 = true;
        }

        if (other.tag == "PutDown")
        {
            moveDown = true;
        }
    }
}
