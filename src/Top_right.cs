/*
 * Corner trigger for the parking target: the player car entering sets Car_parked._righttop, and
 * any other collider entering clears it.
 */
using System;
using UnityEngine;

[Serializable]
public class Top_right : MonoBehaviour
{
	public bool hi  = false;
	
	public virtual void Start () 
	{
	}
	
	public virtual void Update () 
	{
	}
	
	public virtual void OnTriggerEnter (Collider collision)
	{
		if(collision.gameObject.tag == "PlayerCar")
		{
			Car_parked._righttop = true ;
			this.hi = true ;
		}
		else
		{
			Car_parked._righttop = false ;
		}
	}

}
