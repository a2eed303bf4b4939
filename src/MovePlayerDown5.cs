/*
 * Starts a failure sequence when the object enters "PutDown" while either of two boxes'
 * BoxNotMoveable5.notMoveable1 is still false. It strips the bounce, animation and rigidbody
 * components, plays an error sound and sets moveDown. After that, each physics step eases the
 * object toward a marker with its rotation reset. The first such step calls Oh on the main
 * camera's tut and starts a chain of a one-second wait, a fade through the "_GM" object's Fading,
 * and a reload of the current level.
 */
using UnityEngine;
using System.Collections;

public class MovePlayerDown5 : MonoBehaviour
{
    public GameObject box1;
    public GameObject box2;
    public GameObject playerParent;
    public GameObject player;
    public GameObject mazeyPlayer;

    public GameObject endPosGameobject;

    Vector3 startPos;
    Vector3 endPos;
    bool moveDown;
    bool restarting;

    public AudioClip error;
    AudioSource audio;

    // Use this for initialization
    void Start()
    {
        audio = GetComponent<AudioSource>();
        moveDown = false;
        endPos = endPosGameobject.transform.position;
    }

    void Update()
    {
        // FixedUpdate lerps from this per-frame snapshot of the position.
        startPos = gameObject.transform.position;
    }

    IEnumerator Restart()
    {
        yield return new WaitForSeconds(1f);
        StartCoroutine(Restart1());
    }

    IEnumerator Restart1()
    {
        // The wait before reloading is the duration that BeginFade returns.
        float fadeTime = GameObject.FindGameObjectWithTag("_GM").GetComponent<Fading>().BeginFade(1);
        yield return new WaitForSeconds(fadeTime);

        Application.LoadLevel(Application.loadedLevel);
    }

    void FixedUpdate()
    {
        if (moveDown == true)
        {

            endPos = endPosGameobject.transform.position;
            gameObject.transform.position = Vector3.Lerp(startPos, endPos, 10 * Time.deltaTime);

            gameObject.transform.rotation = Quaternion.Euler(0f, 0f, 0f);

            if (!restarting)
            {
                // The flag is set before the calls, so later steps, where moveDown is still true,
                // don't repeat Oh or start more restarts.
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
            BoxNotMoveable5 a = box1.GetComponent<BoxNotMoveable5>();
            BoxNotMoveable5 b = box2.GetComponent<BoxNotMoveable5>();


            // Both boxes must be flagged for the player to pass; for example, a true and b false
            // still makes the player fall.
            if (!(a.notMoveable1) || !(b.notMoveable1))
            {
                Destroy(player.GetComponent<Bounce>());
                Destroy(mazeyPlayer.GetComponent<Animator>());
                Destroy(mazeyPlayer.GetComponent<AnimationController>());
                Destroy(GetComponent<Rigidbody>());

                audio.PlayOneShot(error, 1f);
                moveDown = true;

                StartCoroutine(Wait(2f));
            }
        }
    }

    IEnumerator Wait(float a)
    {
        yield return new WaitForSeconds(a);
    }
}
