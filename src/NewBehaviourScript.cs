/*
 * Each frame, scales the accelerometer's x and y by three into a sensor position, offsetting y by
 * a stored initial value.
 */
using UnityEngine;

public class NewBehaviourScript : MonoBehaviour {
	Vector2 sensorPos;
	Vector2 intialSensorPosition;
	void Start () {
    }
	
	void Update () {
		sensorPos.x = Input.acceleration.x*3;
		sensorPos.y = Input.acceleration.y*3-intialSensorPosition.y;
	}
}
