/*
 * Rounded factors: multiply meters per second to get knots, and meters to get feet.
 */
using UnityEngine;


public class Conversions
{
	public static float MetersPerSecondToKnots = 1.94f;

	public static float MetersToFeet = 3.28f;
}
