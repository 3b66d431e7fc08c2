/*
 * Shows the task briefing and closes it on OK or Escape, then hands over to the in-game UI. During
 * the tutorial it animates the OK button and accepts clicks only at tCount 0.
 */
using UnityEngine;

public class TaskPage : MonoBehaviour
{


    [SerializeField]
    GameObject g_Btn_ok;
    [SerializeField]
    GameObject g_pressOk;

    void OnEnable()
    {
        if (!IsTutorialComplete())
        {
            g_Btn_ok.GetComponent<Animation>().enabled = true;
            g_pressOk.SetActive(true);
        }
    }

    void Update()
    {
        // Escape skips the tCount check that mouse clicks must pass.
        if (GameplayManager.Instance.mGameState == eGAME_STATE.TaskState && Input.GetKeyDown(KeyCode.Escape))
        {
            pressOk();
        }
        if (Input.GetMouseButtonDown(0))
        {
            InputHandler(Input.mousePosition);
        }
    }

    void InputHandler(Vector2 position)
    {
        if (g_Btn_ok.GetComponent<GUITexture>().GetScreenRect().Contains(position))
        {
            if (IsTutorialComplete() || GameManager.Instance.tCount == 0)
            {
                OnButtonClick(g_Btn_ok);
                pressOk();
            }
        }
    }

    bool IsTutorialComplete()
    {
        // A missing tutorialIndex key reads as 0, so a first run counts as tutorial not complete.
        if (PlayerPrefs.GetInt("tutorialIndex") == 0)
            return false;
        else
            return true;
    }

    void pressOk()
    {
        // Closing during the tutorial sets tCount to 1, so this page's click test for tCount 0 no
        // longer passes.
        if (!IsTutorialComplete())
            GameManager.Instance.tCount = 1;
        GameplayManager.Instance.InGameUIEnable();
        transform.gameObject.SetActive(false);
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
