/*
 * Reads and writes the chosen level, truck and level screen as integers in PlayerPrefs, and
 * converts between integer ids and the LEVEL, SLIDER_MODE and screen_mode enums. Level ids run
 * from 3 for LEVEL.ONE to 22 for LEVEL.TWENTY, and truck and screen ids run from 1 to 4. Each
 * conversion falls back to a default value, or writes nothing, when given a value outside its
 * table.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerData
{
	public static int getLevel() {
		// PlayerPrefs returns 0 for a key that was never written, and none of the tables below
		// maps 0.
		return PlayerPrefs.GetInt("Level");
	}
	
	public static int getTruckID() {
		return PlayerPrefs.GetInt("Truck");
	}
	
	public static void SetLevel(int level) {
		PlayerPrefs.SetInt("Level", level);
	}
	
	public static void SetTruckID(int truck_id) {
		PlayerPrefs.SetInt("Truck", truck_id);
	}
	
	public static int getLevelScreen() {
		return PlayerPrefs.GetInt("LevelScreen");
	}
	
	public static void SetLevelScreen(int levelscreen) {
		PlayerPrefs.SetInt("LevelScreen", levelscreen);
	}
	
	/// <summary>
	/// Ids other than 1 to 4, including the unset 0, give SLIDER_MODE's zero value.
	/// </summary>
	public static SLIDER_MODE GetModeID(int truckid) {
		switch (truckid) {
			case 1:
				return SLIDER_MODE.ONE;
			case 2:
				return SLIDER_MODE.TWO;
			case 3:
				return SLIDER_MODE.THREE;
			case 4:
				return SLIDER_MODE.FOUR;
		}
		return default(SLIDER_MODE);
	}
	
	/// <summary>
	/// Any other screen_mode value leaves the stored LevelScreen unchanged.
	/// </summary>
	public static void SetLevelScreenID(screen_mode level_mode) {
		if (level_mode == screen_mode.screen1) {
			PlayerData.SetLevelScreen(1);
		}
		if (level_mode == screen_mode.screen2) {
			PlayerData.SetLevelScreen(2);
		}
		if (level_mode == screen_mode.screen3) {
			PlayerData.SetLevelScreen(3);
		}
		if (level_mode == screen_mode.screen4) {
			PlayerData.SetLevelScreen(4);
		}
	}
	
	/// <summary>
	/// This is the inverse of GetModeID; an unmatched mode leaves the stored Truck id unchanged.
	/// </summary>
	public static void SetModeID(SLIDER_MODE mode) {
		if (mode == SLIDER_MODE.ONE) {
			PlayerData.SetTruckID(1);
		}
		if (mode == SLIDER_MODE.TWO) {
			PlayerData.SetTruckID(2);
		}
		if (mode == SLIDER_MODE.THREE) {
			PlayerData.SetTruckID(3);
		}
		if (mode == SLIDER_MODE.FOUR) {
			PlayerData.SetTruckID(4);
		}
	}
	
	/// <summary>
	/// Steps one level forward. LEVEL.TWENTY has no successor and, like any unlisted value, returns
	/// LEVEL's zero value.
	/// </summary>
	public static LEVEL getCurrentNextLevel(LEVEL current_level) {
		switch (current_level) {
			case LEVEL.ONE:
				return LEVEL.TWO;
			case LEVEL.TWO:
				return LEVEL.THREE;
			case LEVEL.THREE:
				return LEVEL.FOUR;
			case LEVEL.FOUR:
				return LEVEL.FIVE;
			case LEVEL.FIVE:
				return LEVEL.SIX;
			case LEVEL.SIX:
				return LEVEL.SEVEN;
			case LEVEL.SEVEN:
				return LEVEL.EIGHT;
			case LEVEL.EIGHT:
				return LEVEL.NINE;
			case LEVEL.NINE:
				return LEVEL.TEN;
			case LEVEL.TEN:
				return LEVEL.ELEVEN;
			case LEVEL.ELEVEN:
				return LEVEL.TWELVE;
			case LEVEL.TWELVE:
				return LEVEL.THIRTEEN;
			case LEVEL.THIRTEEN:
				return LEVEL.FOURTEEN;
			case LEVEL.FOURTEEN:
				return LEVEL.FIFTEEN;
			case LEVEL.FIFTEEN:
				return LEVEL.SIXTEEN;
			case LEVEL.SIXTEEN:
				return LEVEL.SEVENTEEN;
			case LEVEL.SEVENTEEN:
				return LEVEL.EIGHTEEN;
			case LEVEL.EIGHTEEN:
				return LEVEL.NINETEEN;
			case LEVEL.NINETEEN:
				return LEVEL.TWENTY;
		}
		return default(LEVEL);
	}
	
	/// <summary>
	/// The id is the level's position plus 2, so LEVEL.FIVE gives 7. Unlisted values give 0, which
	/// getLevelMode does not map back.
	/// </summary>
	public static int getCurrentLevel(LEVEL level_mode) {
		switch (level_mode) {
			case LEVEL.ONE:
				return 3;
			case LEVEL.TWO:
				return 4;
			case LEVEL.THREE:
				return 5;
			case LEVEL.FOUR:
				return 6;
			case LEVEL.FIVE:
				return 7;
			case LEVEL.SIX:
				return 8;
			case LEVEL.SEVEN:
				return 9;
			case LEVEL.EIGHT:
				return 10;
			case LEVEL.NINE:
				return 11;
			case LEVEL.TEN:
				return 12;
			case LEVEL.ELEVEN:
				return 13;
			case LEVEL.TWELVE:
				return 14;
			case LEVEL.THIRTEEN:
				return 15;
			case LEVEL.FOURTEEN:
				return 16;
			case LEVEL.FIFTEEN:
				return 17;
			case LEVEL.SIXTEEN:
				return 18;
			case LEVEL.SEVENTEEN:
				return 19;
			case LEVEL.EIGHTEEN:
				return 20;
			case LEVEL.NINETEEN:
				return 21;
			case LEVEL.TWENTY:
				return 22;
		}
		return default(int);
	}
	
	/// <summary>
	/// This is the inverse of getCurrentLevel: 7 gives LEVEL.FIVE, and ids outside 3 to 22 give
	/// LEVEL's zero value.
	/// </summary>
	public static LEVEL getLevelMode(int level_id) {
		switch (level_id) {
			case 3:
				return LEVEL.ONE;
			case 4:
				return LEVEL.TWO;
			case 5:
				return LEVEL.THREE;
			case 6:
				return LEVEL.FOUR;
			case 7:
				return LEVEL.FIVE;
			case 8:
				return LEVEL.SIX;
			case 9:
				return LEVEL.SEVEN;
			case 10:
				return LEVEL.EIGHT;
			case 11:
				return LEVEL.NINE;
			case 12:
				return LEVEL.TEN;
			case 13:
				return LEVEL.ELEVEN;
			case 14:
				return LEVEL.TWELVE;
			case 15:
				return LEVEL.THIRTEEN;
			case 16:
				return LEVEL.FOURTEEN;
			case 17:
				return LEVEL.FIFTEEN;
			case 18:
				return LEVEL.SIXTEEN;
			case 19:
				return LEVEL.SEVENTEEN;
			case 20:
				return LEVEL.EIGHTEEN;
			case 21:
				return LEVEL.NINETEEN;
			case 22:
				return LEVEL.TWENTY;
		}
		return default(LEVEL);
	}
	
}
