/*
 * Maps a car's object name to an index: -1 for PlayerCar and 0 to 7 for ComputerCar-1 to
 * ComputerCar-8. Any other name, null included, falls through to 0, the same as ComputerCar-1.
 */
using UnityEngine;

public class UtilsClass : MonoBehaviour {

	public static int GetCarIndex(string carName){
		int carIndex = 0;
		if(carName == "PlayerCar")
			carIndex = -1;
		else if(carName == "ComputerCar-1")
			carIndex = 0;
		else if(carName == "ComputerCar-2")
			carIndex = 1;
		else if(carName == "ComputerCar-3")
			carIndex = 2;
		else if(carName == "ComputerCar-4")
			carIndex = 3;
		else if(carName == "ComputerCar-5")
			carIndex = 4;
		else if(carName == "ComputerCar-6")
			carIndex = 5;
		else if(carName == "ComputerCar-7")
			carIndex = 6;
		else if(carName == "ComputerCar-8")
			carIndex = 7;
		return carIndex;
	}
}
