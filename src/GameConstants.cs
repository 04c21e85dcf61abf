/*
 * Static state shared by scripts: the animalPicked and binPicked flags, and enviormentNo.
 */
using UnityEngine;

public static class GameConstants {

	public static bool animalPicked = false;
	public static bool binPicked = false;
	public static int enviormentNo = 1;
}
