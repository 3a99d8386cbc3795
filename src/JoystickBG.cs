/*
 * Sizes a GUITexture background from the screen height and centres it over its parent's GUITexture
 * inset, moving the transform position into the pixel inset. Start runs this once. FixedUpdate
 * reruns it while the shared static adjust flag is set, and on Android every OnRenderObject call
 * reruns it.
 */
using UnityEngine;

[ExecuteInEditMode]
[System.Serializable]
public class JoystickBG : MonoBehaviour {
	public float defaultScreenHeight = 320;
	public float bgHeight = 100;
	public static bool adjust = true;
	private Vector2 offset;

	public virtual void AdjustBG() {
		Rect inset = guiTexture.pixelInset;
		// Width and height both scale bgHeight by screen height over defaultScreenHeight, giving a
		// square: with 100 and 320 on a 640-pixel-high screen, each side is 200 pixels.
		inset.width = bgHeight*Screen.height/defaultScreenHeight;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.height = bgHeight*Screen.height/defaultScreenHeight;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		// Centres on the parent: parent x minus half the width difference, so a 200-pixel square
		// over a 300-pixel parent at x 10 gets -((200-300)/2-10) = 60.
		inset.x = -((guiTexture.pixelInset.width-transform.parent.guiTexture.pixelInset.width)/2-transform.parent.guiTexture.pixelInset.x);
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.y = -((guiTexture.pixelInset.width-transform.parent.guiTexture.pixelInset.width)/2-transform.parent.guiTexture.pixelInset.y);
		guiTexture.pixelInset = inset;
		// The transform position is read as a fraction of the screen and moved into the pixel
		// inset. It is kept in offset, since the position is zeroed below and later calls re-centre.
		offset.x += transform.position.x;
		offset.y += transform.position.y;
		inset = guiTexture.pixelInset;
		inset.x = guiTexture.pixelInset.x-offset.x*Screen.width;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.y = guiTexture.pixelInset.y-offset.y*Screen.height;
		guiTexture.pixelInset = inset;
		Vector3 positionX = transform.position;
		positionX.x = 0;
		transform.position = positionX;
		Vector3 positionY = transform.position;
		positionY.y = 0;
		transform.position = positionY;
		// adjust is static, so clearing it here stops the FixedUpdate reruns for every JoystickBG
		// instance.
		adjust = false;
	}

	public virtual void Start() {
		AdjustBG();
	}

	public virtual void OnRenderObject() {
		if (Application.platform == RuntimePlatform.Android) {
			AdjustBG();
		}
	}

	public virtual void FixedUpdate() {
		if (adjust) {
			AdjustBG();
		}
	}

	public virtual void Main() {
	}
}
