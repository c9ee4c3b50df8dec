using UnityEngine;

[RequireComponent(typeof(GUIText))]
public class CarGUI : MonoBehaviour {
	/// <summary>
	/// CurrentSpeed, in metres per second, is shown in mph. For example, 10 m/s is shown as "22
	/// mph".
	/// </summary>
	public CarController car;					// Reference to the car script, so that the required variables can be accessed
	const float MpsToMph = 2.237f;				// Number of miles per hour in one metre per second
	
	// This GUIText string produces info that can be enabled to help with debugging.
	string display = "{0:0} mph \nGear: {1:0}/{2:0}\nRevs {3:0%}\nThrottle: {4:0%}\n";
	
    /// <summary>
    /// GearNum is shown plus one, so a zero-based gear 0 appears as "Gear: 1/NumGears".
    /// </summary>
    void Update   () {
	// Set up an array of objects to be displayed by GUIText.  This will display the current speed, gear, revs and accelInput:
		object[] args = new object[5] { car.CurrentSpeed * MpsToMph, car.GearNum + 1, car.NumGears, car.RevsFactor, car.AccelInput };
	// Ensure the GUIText display is formatted according to the parameters that set out in the above string:
		guiText.text = string.Format(display, args);
	}
}
