/*
 * Turns this object to face the nearest remaining target for the current scene. On the first
 * Update it gathers targets by tag and exact name, but only for Jungle_Theme or Village_Theme,
 * into four lists that allignObjs joins into allObjs. City_Theme gathers nothing. Each frame
 * nearObj refills dist, the transform looks at the entry whose distance equals the minimum, and
 * each TaskHandler task whose value equals its match value removes that task's target name from
 * allObjs.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class ArrowScript : MonoBehaviour {
	public GameObject[] objs;
	public List<GameObject> allObjs = new List<GameObject>();
	List<GameObject> firstObj = new List<GameObject>();
	List<GameObject> fourthObj = new List<GameObject>();
	List<GameObject> thirdObj = new List<GameObject>();
	List<GameObject> secondObj = new List<GameObject>();
	GameObject[] objs1,objs2,objs3,objs4;
	bool stopSeraching;
	public float[] dist;
	GameObject cow,deer,zebra,hippo;
	// Use this for initialization
	void Start () {
		stopSeraching = false;
	}
	
	// Update is called once per frame
	void Update () {
		// stopSeraching is set true after the first pass whatever the scene, so objects that
		// appear later are never collected.
		if(!stopSeraching){
			if(Application.loadedLevelName== "Jungle_Theme"){
				objs = GameObject.FindGameObjectsWithTag("Character");
				for(int i = 0; i<objs.Length;i++){
					// Names are compared exactly, so an object named, for example, "9_Cow(Clone)"
					// is not picked up.
					if(objs[i].name== "9_Cow") 
						firstObj.Add(objs[i]);
					if(objs[i].name=="HIPPOPOTAMUS")
						fourthObj.Add(objs[i]);
					if(objs[i].name == "6_Stag")
						secondObj.Add(objs[i]);
					if(objs[i].name == "13_ZEBRA")
						thirdObj.Add(objs[i]);
					if(i == objs.Length-1)
						stopSeraching = true;
				}
				allignObjs();
			}else if(Application.loadedLevelName == "Village_Theme"){
				objs1 = GameObject.FindGameObjectsWithTag("FruitShop");
				objs2 = GameObject.FindGameObjectsWithTag("Cart");
				objs3 = GameObject.FindGameObjectsWithTag("BananaTree");
				objs4 =GameObject.FindGameObjectsWithTag("Sunflower");
				for(int i = 0 ; i <objs1.Length;i++){
					if(objs1[i].name == "FruitShop")
						firstObj.Add(objs1[i]);
				}
				for(int i = 0 ; i <objs2.Length;i++){
					if(objs2[i].name == "Cart")
						secondObj.Add(objs2[i]);
				}
				for(int i = 0 ; i <objs3.Length;i++){
					if(objs3[i].name == "BananaTree")
						thirdObj.Add(objs3[i]);
				}
				for(int i = 0 ; i <objs4.Length;i++){
					if(objs4[i].name == "Sunflower")
						fourthObj.Add(objs4[i]);
				}
				allignObjs();
			}else if(Application.loadedLevelName == "City_Theme"){
				
			}
			stopSeraching = true;
			
		}
		nearObj();
		
		// dist.Min() is recomputed for each slot. When distances tie, every tied entry is looked
		// at in turn and the last one wins. When dist is empty the body never runs, so Min is
		// never called on an empty array.
		for(int i = 0 ; i < dist.Length;i++){
			if(dist[i] == dist.Min()){
				// dist has one slot per entry left after nearObj, so i stays within allObjs.
				try{
				if(allObjs[i] != null )
					transform.LookAt(allObjs[i].transform.position);
				}catch(System.ArgumentOutOfRangeException){
					
				}
				
			}
		}
		// This is checked every frame, so once a task matches, its name is removed again on each
		// later frame.
		if(TaskHandler.Instance.task1 == TaskHandler.Instance.mtFrist){
			if(Application.loadedLevelName== "Jungle_Theme"){
				removeObjects("9_Cow");
			}else if(Application.loadedLevelName == "Village_Theme"){
				removeObjects("FruitShop");
			}else if(Application.loadedLevelName == "City_Theme"){
				// City_Theme maps all four tasks to 9_Cow, but nothing is collected for that scene
				// above, so these calls find no match unless allObjs was filled in the inspector.
				removeObjects("9_Cow");
			}
		}
		
		
		if(TaskHandler.Instance.task2 == TaskHandler.Instance.mtSecond){
			if(Application.loadedLevelName== "Jungle_Theme"){
				removeObjects("6_Stag");
			}else if(Application.loadedLevelName == "Village_Theme"){
				removeObjects("Cart");
			}else if(Application.loadedLevelName == "City_Theme"){
				removeObjects("9_Cow");
			}
		}
		
		
		if(TaskHandler.Instance.task3 == TaskHandler.Instance.mtThird){
			if(Application.loadedLevelName== "Jungle_Theme"){
				removeObjects("13_ZEBRA");
			}else if(Application.loadedLevelName == "Village_Theme"){
				removeObjects("BananaTree");
			}else if(Application.loadedLevelName == "City_Theme"){
				removeObjects("9_Cow");
			}
		}
		
		
		if(TaskHandler.Instance.task4 == TaskHandler.Instance.mtFourth){
			if(Application.loadedLevelName== "Jungle_Theme"){
				removeObjects("HIPPOPOTAMUS");
			}else if(Application.loadedLevelName == "Village_Theme"){
				removeObjects("Sunflower");
			}else if(Application.loadedLevelName == "City_Theme"){
				removeObjects("9_Cow");
			}
		}
	}
	/// <summary>
	/// allObjs keeps the order first, second, third, fourth, and that order fixes the index order
	/// of dist used for the look-at.
	/// </summary>
	void allignObjs(){
		for(int i = 0; i< firstObj.Count;i++)
			allObjs.Add(firstObj[i]);
		for(int i = 0; i< secondObj.Count;i++)
			allObjs.Add(secondObj[i]);
		for(int i = 0; i< thirdObj.Count;i++)
			allObjs.Add(thirdObj[i]);
		for(int i = 0; i< fourthObj.Count;i++)
			allObjs.Add(fourthObj[i]);
	}
	
	/// <summary>
	/// Removal is by exact GameObject name, using the same names that Update used when collecting.
	/// </summary>
	void removeObjects(string objName){
		for(int i = 0 ; i <allObjs.Count;i++){
			if(allObjs[i].name == objName)
				allObjs.RemoveAt(i);
		}
	}
	/// <summary>
	/// dist is rebuilt every frame, one slot per entry; destroyed targets compare equal to null in
	/// Unity and are dropped before the distances are measured.
	/// </summary>
	void nearObj(){
		allObjs.RemoveAll(obj => obj == null);
		dist = new float[allObjs.Count];
		for(int i = 0 ; i < allObjs.Count;i++){
			if(allObjs[i] != null )
				dist[i] = Vector3.Distance(transform.position,allObjs[i].transform.position);
			else
				allObjs.RemoveAt(i);
		}
	}
}
