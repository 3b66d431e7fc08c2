/*
 * Two seconds after it starts, removes its object in the Jungle_Theme scene unless the task flags
 * are exactly 0, 0, 0 and 1.
 */
using UnityEngine;

public class hippoScript : MonoBehaviour {

    void Start()
    {
        Invoke("destroyHippo", 2.0f);
    }

    void destroyHippo()
    {
        if (Application.loadedLevelName == "Jungle_Theme")
        {
            // The empty branch keeps the hippo for that single task state.
            if (TaskHandler.Instance.task1 == 0 && TaskHandler.Instance.task2 == 0 && TaskHandler.Instance.task3 == 0 && TaskHandler.Instance.task4 == 1)
            { }
            else
            {
                Destroy(this.gameObject);
            }
        }
    }
	
	void Update () {
	
	}
}
