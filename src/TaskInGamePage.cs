/*
 * Slides the in-game task panel between a shown and a hidden position when its arrow is clicked,
 * and locks input while the iTween move runs. It hides itself once the game is won or lost. During
 * the tutorial the arrow responds only at GameManager.tCount 4.
 */
using UnityEngine;

public class TaskInGamePage : MonoBehaviour
{

    static TaskInGamePage _instance;

    public static TaskInGamePage Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<TaskInGamePage>();
            }

            return _instance;
        }
    }

    public GameObject g_Btn_Arrow;

    [SerializeField]
    Texture2D[] g_Arrow;

    int taskCount;
    bool isRunning;

    void Update()
    {
        // Deactivating the panel stops this Update, so it stays off until something re-enables it.
        if (GameplayManager.Instance.mGameState == eGAME_STATE.GameOverState || GameplayManager.Instance.mGameState == eGAME_STATE.GameWinState)
            transform.gameObject.SetActive(false);

        if (Input.GetMouseButtonDown(0))
        {
            InputHandler(Input.mousePosition);
        }

        if(taskCount==1)
        {
        }
    }

    void InputHandler(Vector2 position)
    {
        // isRunning blocks clicks from the start of a slide until OnAnimationComplete, so a tap
        // mid-move cannot start a second tween.
        if (!isRunning)
        {
            if (g_Btn_Arrow.GetComponent<GUITexture>().GetScreenRect().Contains(position))
            {
                if (GameplayManager.Instance.IsTutorialComplete() || GameManager.Instance.tCount == 4)
                {
                    OnButtonClick(g_Btn_Arrow);
                    // taskCount is 0 while hidden and 1 while shown, so each click toggles the
                    // panel.
                    if (taskCount == 0)
                    {
                        ShowTask();
                    }
                    else
                    {
                        HideTask();
                    }
                }
            }
        }
    }

    void ShowTask()
    {
        isRunning = true;
        
        taskCount = 1;
        // The shown position is y 0.77, against 0.99 when hidden, reached in 0.5 s after a 0.1 s
        // delay.
        iTween.MoveTo(this.gameObject, iTween.Hash("position", new Vector3(0.3f, 0.77f, 0), "time", .5f, "delay", 0.1f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "OnAnimationComplete", "oncompletetarget", gameObject));
        if (!GameplayManager.Instance.IsTutorialComplete())
        {
        }
    }

    void HideTask()
    {
        isRunning = true;

        taskCount = 0;
        iTween.MoveTo(this.gameObject, iTween.Hash("position", new Vector3(0.3f, 0.99f, 0), "time", .5f, "delay", 0.1f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "OnAnimationComplete", "oncompletetarget", gameObject));
        if (!GameplayManager.Instance.IsTutorialComplete())
        {
            // Hiding the panel during the tutorial sets tCount to 5, past the value 4 that lets
            // this button respond.
            GameManager.Instance.tCount = 5;
        }
    }

    void OnAnimationComplete()
    {
        // taskCount indexes g_Arrow, so it needs at least two textures: 0 for hidden and 1 for
        // shown.
        g_Btn_Arrow.GetComponent<GUITexture>().texture = g_Arrow[taskCount];
        isRunning = false;
    }

    void OnButtonClick(GameObject btnClick)
    {
        if (!btnClick.GetComponent<ButtonScalingAnimation>())
        {
            btnClick.AddComponent<ButtonScalingAnimation>();
        }
        btnClick.GetComponent<ButtonScalingAnimation>().OnButtonClick();
    }
}
