using UnityEngine;

/// <summary>
/// An empty MonoBehaviour; Start and Update do nothing.
/// </summary>
public class splash : MonoBehaviour {
		
	void Start () {
	
	}
	
	void Update () {
	
	}
}
