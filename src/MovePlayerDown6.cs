/*
 * Runs the player's failure sequence for two drop points. Entering "PutDown" while the first box's
 * BoxNotMoveable6_1.droped1 is false, or "PutDown2" while the second box's droped2 is false,
 * strips the bounce, animation and rigidbody components, plays an error sound and sets a move
 * flag. Each physics step, a set flag eases the object toward the matching marker with its
 * rotation reset. Whichever flag fired, restarting makes the camera's tut.Oh call and the restart
 * chain (one-second wait, fade via the "_GM" object's Fading, level reload) start once.
 */
using UnityEngine;
using System.Collections;

public class MovePlayerDown6 : MonoBehaviour
{
    public GameObject box1;
    public GameObject box2;
    public GameObject playerParent;
    public GameObject player;
    public GameObject mazeyPlayer;

    public GameObject endPosGameobject1;
    public GameObject endPosGameobject2;

    Vector3 startPos;
    Vector3 endPos1;
    Vector3 endPos2;
    bool moveDown1;
    bool moveDown2;
    bool restarting;

    public AudioClip error;
    AudioSource audio;

    // Use this for initialization
    void Start()
    {
        moveDown1 = false;
        moveDown2 = false;

        // FixedUpdate overwrites these cached positions before using them, so a marker may move
        // after Start.
        endPos1 = endPosGameobject1.transform.position;
        endPos2 = endPosGameobject2.transform.position;

        audio = GetComponent<AudioSource>();
    }

    IEnumerator Restart()
    {
        yield return new WaitForSeconds(1f);
        StartCoroutine(Restart1());
    }

    IEnumerator Restart1()
    {
        float fadeTime = GameObject.FindGameObjectWithTag("_GM").GetComponent<Fading>().BeginFade(1);
        yield return new WaitForSeconds(fadeTime);

        Application.LoadLevel(Application.loadedLevel);
    }

    void Update()
    {
        // The position is captured once per rendered frame; both move blocks in FixedUpdate lerp
        // from it.
        startPos = gameObject.transform.position;
    }

    void FixedUpdate()
    {
        if (moveDown1 == true)
        {
            endPos1 = endPosGameobject1.transform.position;
            gameObject.transform.position = Vector3.Lerp(startPos, endPos1, 10 * Time.deltaTime);

            gameObject.transform.rotation = Quaternion.Euler(0f, 0f, 0f);

            if (!restarting)
            {
                restarting = true;
                GameObject.FindGameObjectWithTag("MainCamera").GetComponent<tut>().Oh();
                StartCoroutine(Restart());
            }
        }

        // If both flags are set, this block runs after the first from the same startPos, so its
        // position wins, and restarting stops the restart from running twice.
        if (moveDown2 == true)
        {
            endPos2 = endPosGameobject2.transform.position;
            gameObject.transform.position = Vector3.Lerp(startPos, endPos2, 10 * Time.deltaTime);

            gameObject.transform.rotation = Quaternion.Euler(0f, 0f, 0f);

            if (!restarting)
            {
                restarting = true;
                GameObject.FindGameObjectWithTag("MainCamera").GetComponent<tut>().Oh();
                StartCoroutine(Restart());
            }
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "PutDown")
        {
            BoxNotMoveable6_1 a = box1.GetComponent<BoxNotMoveable6_1>();
            if (!a.droped1)
            {
                Destroy(player.GetComponent<Bounce>());
                Destroy(mazeyPlayer.GetComponent<Animator>());
                Destroy(mazeyPlayer.GetComponent<AnimationController>());
                Destroy(GetComponent<Rigidbody>());

                moveDown1 = true;

                audio.PlayOneShot(error, 1f);

                StartCoroutine(Wait(2f));
            }
        }
        if (other.tag == "PutDown2")
        {
            // box2 is checked for droped2 while box1 is checked for droped1, so each drop point
            // reads its own box.
            BoxNotMoveable6_1 b = box2.GetComponent<BoxNotMoveable6_1>();
            if (!b.droped2)
            {
                Destroy(player.GetComponent<Bounce>());
                Destroy(mazeyPlayer.GetComponent<Animator>());
                Destroy(mazeyPlayer.GetComponent<AnimationController>());
                Destroy(GetComponent<Rigidbody>());

                moveDown2 = true;

                audio.PlayOneShot(error, 1f);

                StartCoroutine(Wait(2f));
            }
        }
    }

    IEnumerator Wait(float a)
    {
        yield return new WaitForSeconds(a);
    }
}
