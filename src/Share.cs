using UnityEngine;

public class Share : MonoBehaviour
{

		// Use this for initialization
		void Start ()
		{
		}
		
		// Update is called once per frame
		void Update ()
		{
		// Clearing the flag after sharing limits it to one share per request.
		if (gui_menu.isShare == true) {
						SocialNetworks.ShareURL ("Airplane Flying Simulator", "https://play.google.com/store/search?q=telvimex%20studios&c=apps");
						gui_menu.isShare = false;
				}
		
		}
}
