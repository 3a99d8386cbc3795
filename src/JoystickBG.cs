using UnityEngine;

/// <summary>
/// Also runs in the editor, so the background is resized and re-centred while editing, not only in
/// play mode.
/// </summary>
[ExecuteInEditMode]
[System.Serializable]
public class JoystickBG : MonoBehaviour {
	public float defaultScreenHeight = 320;
	public float bgHeight = 100;
	public static bool adjust = true;
	private Vector2 offset;

	/// <summary>
	/// Scales the background to the screen, centres it on the parent's inset, then moves the
	/// transform offset into the inset. With bgHeight 100, defaultScreenHeight 320 and a 640-pixel
	/// screen, the inset becomes 200 by 200.
	/// </summary>
	public virtual void AdjustBG() {
		float bgHeightNew = bgHeight*Screen.height/defaultScreenHeight;
		Rect inset = guiTexture.pixelInset;
		inset.width = bgHeightNew;
		guiTexture.pixelInset = inset;
		float pixelInsetHeightNew = bgHeight*Screen.height/defaultScreenHeight;
		inset = guiTexture.pixelInset;
		inset.height = pixelInsetHeightNew;
		guiTexture.pixelInset = inset;
		// Centres this inset on the parent's inset. Both axes use widths, which match the heights
		// because both sides are set to the same size.
		float posX = -((guiTexture.pixelInset.width-transform.parent.guiTexture.pixelInset.width)/2-transform.parent.guiTexture.pixelInset.x);
		inset = guiTexture.pixelInset;
		inset.x = posX;
		guiTexture.pixelInset = inset;
		float posY = -((guiTexture.pixelInset.width-transform.parent.guiTexture.pixelInset.width)/2-transform.parent.guiTexture.pixelInset.y);
		inset = guiTexture.pixelInset;
		inset.y = posY;
		guiTexture.pixelInset = inset;
		// The transform position is read as a fraction of the screen and moved into the pixel
		// inset. It is kept in offset, since the position is zeroed below and later calls re-centre.
		offset.x += transform.position.x;
		offset.y += transform.position.y;
		float pixelInsetX = guiTexture.pixelInset.x-offset.x*Screen.width;
		inset = guiTexture.pixelInset;
		inset.x = pixelInsetX;
		guiTexture.pixelInset = inset;
		float pixelInsetY = guiTexture.pixelInset.y-offset.y*Screen.height;
		inset = guiTexture.pixelInset;
		inset.y = pixelInsetY;
		guiTexture.pixelInset = inset;
		float newPosX = 0;
		Vector3 positionX = transform.position;
		positionX.x = newPosX;
		transform.position = positionX;
		float newPosY = 0;
		Vector3 positionY = transform.position;
		positionY.y = newPosY;
		transform.position = positionY;
		// adjust is static, so the first call turns FixedUpdate adjustment off for every instance.
		adjust = false;
	}

	public virtual void Start() {
		AdjustBG();
	}

	public virtual void OnRenderObject() {
		// On Android this re-runs every rendered frame, so the layout follows size changes after
		// start.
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
