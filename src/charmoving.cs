using UnityEngine;

public class charmoving : MonoBehaviour
{
    public GameObject dest;
    public GameObject Child1;
    int targetpoint;
    Animator MyAnim;
    public float speed;
    float radius = 0.1f;
    // Use this for initialization
    void Start()
    {
        MyAnim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
