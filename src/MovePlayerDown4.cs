/*
 * Starts a failure sequence when the object enters a "PutDown" trigger while the linked box's
 * BoxNotMoveable.notMoveable is false. It strips the bounce, animation and rigidbody components,
 * plays an error sound, then eases toward a marker each physics step, turned -90° about Y. On the
 * first such step it calls Oh on the main camera's tut and starts a chain that waits one second,
 * begins a fade on the "_GM" object's Fading and reloads the current level once the fade time has
 * passed.
 */
using UnityEngine;
using System.Collections;

public class MovePlayerDown4 : MonoBehaviour
{
    public GameObject box;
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
        moveDown = false;
        endPos = endPosGameobject.transform.position;
        audio = GetComponent<AudioSource> ();
    }

    void Update()
    {
        // startPos is refreshed once per rendered frame, not once per physics step.
        startPos = gameObject.transform.position;
    }

    IEnumerator Restart()
    {
        yield return new WaitForSeconds(1f);
        StartCoroutine(Restart1());
    }

    IEnumerator Restart1()
    {
        // BeginFade's return value becomes the wait before the reload, so the level reloads only
        // after the fade time.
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

            gameObject.transform.rotation = Quaternion.Euler(0f, -90f, 0f);

            // moveDown stays true on every later step, so restarting limits Oh and the restart
            // chain to a single call.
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
            BoxNotMoveable a = box.GetComponent<BoxNotMoveable>();


            if (!(a.notMoveable))
            {
                Destroy(player.GetComponent<Bounce>());
                Destroy(mazeyPlayer.GetComponent<Animator>());
                Destroy(mazeyPlayer.GetComponent<AnimationController>());
                Destroy(GetComponent<Rigidbody>());

                moveDown = true;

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
