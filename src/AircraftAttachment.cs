using UnityEngine;

[AddComponentMenu("UnityFS/Base/AircraftAttachment")]
public class AircraftAttachment : MonoBehaviour {
	
	/// <summary>
	/// Off by default, so player input stays ignored until SetControllable(true).
	/// </summary>
	protected bool Controllable = false;
	/// <summary>
	/// Used to enable inputs from the user.
	/// </summary>
	/// <param name='enable'>
	/// Set to true to enable player input
	/// </param>
	public void SetControllable(bool enable)
	{
		this.Controllable = enable;
	}
}
