/*
 * At start, finds the scene object named Player_car and its own child RearBody; collisions take no
 * action.
 */
using System;
using UnityEngine;

[Serializable]
public class TruckBackPart : MonoBehaviour
{
	public Transform playerCar ;
	public Transform rearBody ;

	public virtual void Start () 
	{
		this.playerCar = GameObject.Find("Player_car").transform;
		this.rearBody = this.transform.FindChild("RearBody");
	}
	
	public virtual void OnCollisionEnter (Collision collision)
	{
	}

}
