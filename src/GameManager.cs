/*
 * Keeps one GameManager alive across scene loads. A later copy destroys its own GameObject in
 * Awake, and Instance falls back to a scene search when no copy has registered yet.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
    public bool isLoadingPageEnable;

    public int tCount;

    public GameManager()
    {

    }

    private static GameManager _instance = null;
    public static GameManager Instance
    {
        get { if (_instance == null) _instance = GameObject.FindObjectOfType(typeof(GameManager)) as GameManager; return _instance; }
        set { _instance = value; }
    }

    void Awake()
    {
        if (_instance != null && _instance != this)
        {
            Destroy(this.gameObject);
        }
        else
        {
            DontDestroyOnLoad(this.gameObject);
            _instance = this;
        }
    }
}
