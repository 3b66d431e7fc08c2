/*
 * Drives a menu horse. A static horse only cycles idle animations, while a moving one starts at a
 * fixed spot, runs to the first target at speed 5, then to the second at speed 20, and switches to
 * the idle animations there.
 */
using UnityEngine;

public class menuHorseScript : MonoBehaviour {

    public GameObject[] targetPos;
    public GameObject horse;
    int speed = 5;
    public GameObject cowBoy;
    int i = 0;
    bool stopMoving;
    private string[] animNames = new string[] { "Horse2ForwardHit", "Horse2Idle1", "Horse2Idle2", "Horse2Eating" };
    public bool staticHorse = false;

    void Start()
    {
        if (staticHorse)
        {
            callAnim();
        }
        else
        {
            transform.position = new Vector3(84.86481f, -0.0858022f, 27.7362f);
        }
    }

    void Update()
    {
        if (staticHorse)
            return;
        if (!stopMoving)
        {
            transform.position = Vector3.MoveTowards(transform.position, targetPos[i].transform.position, Time.deltaTime * speed);
            transform.LookAt(targetPos[i].transform.position);
            if (!horse.GetComponent<Animation>().isPlaying)
            {
                horse.GetComponent<Animation>().Play("runNew");
            }
        }

        // Within 0.5 units of the current target, the first target advances to the second one, and
        // the second target stops movement once.
        if (Vector3.Distance(transform.position, targetPos[i].transform.position) < 0.5f)
        {
            if (i == 0)
            {
                speed = 20;
                i = 1;
            }
            else if(!stopMoving)
            {
                stopMoving = true;
                callAnim();
            }
        }
    }

    void callAnim()
    {
        // Reschedules itself, so a new random animation starts every three seconds and the
        // cowboy's animation is stopped each time.
        Invoke("callAnim", 3.0f);
        horse.GetComponent<Animation>().Play(animNames[Random.Range(0, 3)]);
        cowBoy.GetComponent<Animation>().Stop();
    }
}
