/*
 * Maps a car object's name to an index: any name containing PlayerCar gives -1, and the exact
 * names ComputerCar-1 to ComputerCar-8 give 0 to 7.
 */
using System;
using UnityEngine;

[Serializable]
public class UtilsClassRF : MonoBehaviour
{
	public static int GetCarIndex(string carName)
	{
		int carIndex = 0;
		// A null carName throws here, since Contains is called on it.
		if (carName.Contains("PlayerCar"))
		{
			carIndex = -1;
		}
		else if (carName.Equals("ComputerCar-1"))
		{
			carIndex = 0;
		}
		else if (carName.Equals("ComputerCar-2"))
		{
			carIndex = 1;
		}
		else if (carName.Equals("ComputerCar-3"))
		{
			carIndex = 2;
		}
		else if (carName.Equals("ComputerCar-4"))
		{
			carIndex = 3;
		}
		else if (carName.Equals("ComputerCar-5"))
		{
			carIndex = 4;
		}
		else if (carName.Equals("ComputerCar-6"))
		{
			carIndex = 5;
		}
		else if (carName.Equals("ComputerCar-7"))
		{
			carIndex = 6;
		}
		else if (carName.Equals("ComputerCar-8"))
		{
			carIndex = 7;
		}
		// Any other name also returns 0, the same as ComputerCar-1.
		return carIndex;
	}
}
