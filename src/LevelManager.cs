/*
 * Holds two static values, the current level and player prefs, shared by other code.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelManager : MonoBehaviour
{
	[NonSerialized]
	public static LEVEL current_level;
	[NonSerialized]
	public static PlayerPrefs player_data;

	public virtual void Main() {
	}
	
}
