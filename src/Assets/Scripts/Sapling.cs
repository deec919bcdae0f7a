/*
 * Grows a sapling one point per timer cycle. At 100 it spawns one of three tree prefabs, chosen
 * with equal odds, at its position and destroys itself.
 */
using UnityEngine;

public class Sapling : MonoBehaviour 
{
	public GameObject sapling;
	public int saplingValue;
	public GameObject tree01;
	public GameObject tree02;
	public GameObject tree03;
	public int treeTypes;
	[HideInInspector]public float timerSapling;

	//Start
	void Start () 
	{
		sapling = gameObject;
	}

	//Update
	void Update () 
	{
		if(saplingValue < 100)
		{
			// Each point takes about 27.8 seconds, so growing from 0 to 100 takes about 46
			// minutes.
			if(timerSapling >= 25) //25s
			{
				timerSapling = 0;
				saplingValue += 1;
			}
			else
			{
				timerSapling += (Time.deltaTime * 0.9f);
			}
		}
		else
		{
			treeTypes = Random.Range (0, 3);
			
			if(treeTypes == 0){Instantiate (tree01, sapling.transform.position, Quaternion.identity);}
			if(treeTypes == 1){Instantiate (tree02, sapling.transform.position, Quaternion.identity);}
			if(treeTypes == 2){Instantiate (tree03, sapling.transform.position, Quaternion.identity);}

			Destroy(sapling);
		}
	}
}
