/*
 * Tracks whether a camera is active and calls the enable or disable hook for subclasses only when
 * that state actually changes.
 */
using UnityEngine;

[AddComponentMenu("UnityFS/Base/AircraftCamera")]
public class AircraftCamera : MonoBehaviour {
	
	protected bool CameraActive = false;
	
	public void SetCameraActive(bool active) {
		if(CameraActive != active) {
			CameraActive = active;
			if(CameraActive)
				OnCameraEnabled();
			else
				OnCameraDisabled();
		}
	}
	
	protected virtual void OnCameraEnabled() { }
	
	protected virtual void OnCameraDisabled() { }
}
