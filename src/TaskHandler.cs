/*
 * Chooses the current task set at scene start and copies its four target counts from parallel
 * per-task arrays. The index comes from PlayerPrefs or, in random mode, from a random draw.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class TaskHandler : MonoBehaviour
{


    static TaskHandler _instance;
    public static TaskHandler Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<TaskHandler>();
            }

            return _instance;
        }
    }

    [HideInInspector]
    public int totalTask;
    [HideInInspector]
    public int currentTaskIndex;


    public float[] mTime;
    public int[] mFrist;
    public int[] mSecond;
    public int[] mThird;
    public int[] mFourth;

    [HideInInspector]
    public int mtFrist;
    [HideInInspector]
    public int mtSecond;
    [HideInInspector]
    public int mtThird;
    [HideInInspector]
    public int mtFourth;

    public int task1;
    public int task2;
    public int task3;
    public int task4;


    [HideInInspector]
    public List<string> TASK = new List<string>();
    void Start()
    {

        // First-run defaults: task 0, with fixed rather than random tasks.
        if(!PlayerPrefs.HasKey("taskIndex"))
        {
            PlayerPrefs.SetInt("taskIndex", 0);
        }
		if(!PlayerPrefs.HasKey("IsRandomTask"))
		{
			PlayerPrefs.SetInt ("IsRandomTask", 0);
		}
		resetTask();

    }


    public void resetTask()
    {
        for (int i = 0; i < 4; i++)
        {
            TASK.Add("0");
        }


        // Progress counters for the four goals restart at zero.
        mtFrist = 0;
        mtSecond = 0;
        mtThird = 0;
        mtFourth = 0;

        

        currentTaskIndex = GetCurrentTaskIndex();

        SetToTask(currentTaskIndex);
    }

    int GetCurrentTaskIndex()
    {
        if (PlayerPrefs.GetInt("IsRandomTask") == 0)
        { return PlayerPrefs.GetInt("taskIndex"); }
        else
        {
            // Int Range excludes the top value, so random mode picks 4 to 8.
            return UnityEngine.Random.Range(4,9);
        }
              

       
    }

    public void SetToTask(int _cIndex)
    {
        // Every task array needs an entry at _cIndex, so random mode needs at least nine entries.
        // Example: 3, 1, 0 and 2 at that index give totalTask 6.
        totalTask = mFrist[_cIndex] + mSecond[_cIndex] + mThird[_cIndex] + mFourth[_cIndex];
        task1 = mFrist[_cIndex];
        task2 = mSecond[_cIndex];
        task3 = mThird[_cIndex];
        task4 = mFourth[_cIndex];
    }

    
}
