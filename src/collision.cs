/*
 * A static game-over flag that is cleared on Start and set when an object tagged "Player" enters
 * this trigger. The throttle and gameplay GUI scripts read it.
 */
using UnityEngine;

public class collision : MonoBehaviour {
	public Transform other;
	private string status = string.Empty;
	public static bool IsGameOver;
	private float myTimer=90f;
	private string textTime = string.Empty;
	private int score;
	private int minutes;
	private int seconds;
	private int fraction;
	
	void Start () {
		IsGameOver = false;
	}

	void Update () {
	}
	void OnTriggerEnter(Collider collision)
		{
		if(collision.gameObject.tag =="Player"){
			IsGameOver = true;
				
			}
	}
	
	void OnGUI () {
			
		
	}
}
