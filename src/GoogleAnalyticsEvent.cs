/*
 * Logs mission-completion achievement events through the assigned GA tracker; each public method
 * sends one fixed event, and Start and Update do nothing.
 */
using UnityEngine;

public class GoogleAnalyticsEvent : MonoBehaviour
{

	/// <summary>
	/// Must be assigned before any fun method runs, since each one calls LogEvent on it.
	/// </summary>
	public GoogleAnalyticsV3 GA;


	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public void fun1 ()
	{
		// fun1 through fun4 differ only in action, label and value, and the value matches the
		// mission number, so fun3 sends 3 for Mission3Completed.
		GA.LogEvent (new EventHitBuilder ()
			.SetEventCategory ("Achievement")
			.SetEventAction ("Unlocked2")
			.SetEventLabel ("Mission1Completed")
			.SetEventValue (1));
	}

	public void fun2 ()
	{
		GA.LogEvent (new EventHitBuilder ()
			.SetEventCategory ("Achievement")
			.SetEventAction ("Unlocked3")
			.SetEventLabel ("Mission2Completed")
			.SetEventValue (2));
	}

	public void fun3 ()
	{
		GA.LogEvent (new EventHitBuilder ()
			.SetEventCategory ("Achievement")
			.SetEventAction ("Unlocked4")
			.SetEventLabel ("Mission3Completed")
			.SetEventValue (3));
	}

	public void fun4 ()
	{
		GA.LogEvent (new EventHitBuilder ()
			.SetEventCategory ("Achievement")
			.SetEventAction ("Unlockedall")
			.SetEventLabel ("Mission4Completed")
			.SetEventValue (4));
	}
}
