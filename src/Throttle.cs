/*
 * A vertical throttle slider on the right of the screen, dragged by touch. Start places the handle
 * and the output `position`, and landing or mid-air mode starts it higher with `position.y` at
 * -88. Update starts a drag session when a touch begins on the handle, then follows that finger by
 * its id. Each frame it moves the handle to the finger and maps the finger's height into
 * `position.y`. OnGUI draws the track and handle until `collision.IsGameOver` is set.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Throttle : MonoBehaviour
{
    public Vector2 position;
    private Rect gearRect;
    private Rect gearRectTrans;
    private GUITexture gui;
    private Rect defaultRect;
    private Vector2 touchPos;
    private bool startSession;
    private int startSessionIndex;
    private int startSessionFinger;
    private bool airTouchLock;
    public Texture joyBG;
    public Texture gearTexture;
    /// <summary>
    /// `gearY` is the handle's top edge in GUI coordinates, measured down from the screen top,
    /// while touch y is measured up from the bottom.
    /// </summary>
    private float y;
    private float gearY;
    private float gearTransY;
    private void Start()
    {
        gui = GetComponent<GUITexture>();
        airTouchLock = false;
        position.x = 0;
        position.y = 0;
        y = 0;
        startSession = false;
        if ((gui_menu.landingMode) || (gui_menu.midAirMode))
        {
            gearY = (Screen.height * 0.6f);
            position.y = -88;
            airTouchLock = true;
        }
        else
        {
            gearY = (Screen.height * 0.725f);
        }
        gearRect = new Rect(Screen.width * 0.8f, gearY, Screen.width * 0.15f, Screen.height * 0.05f);
        // The hit area is twice the handle's height and extends 0.025 of the screen height above
        // and below it, so a touch near the handle still catches it.
        gearRectTrans = new Rect(Screen.width * 0.8f, gearY - (Screen.height * 0.025f), Screen.width * 0.15f, Screen.height * 0.1f);
    }

    private void Update()
    {

        if (position.y < 10000 && Application.loadedLevel == 0)
        {
            position.y = position.y - 200f;
        }
        for (int i = 0; i < Input.touchCount; ++i)
        {
            Touch touch = Input.GetTouch(i);
            // The list shifts when another finger lifts, so the held finger is found by its id.
            if (startSession && touch.fingerId == startSessionFinger)
            {
                startSessionIndex = i;
            }
            // Flips touch y into GUI coordinates so it can be tested against the GUI-space hit
            // rect.
            touchPos = new Vector2(touch.position.x, Screen.height - touch.position.y);
            if (gearRectTrans.Contains(touchPos))
            {
                if (touch.phase == TouchPhase.Began)
                {
                    startSession = true;
                    // This stores the index into the current touch list and the finger's id, by
                    // which later frames find its index again.
                    startSessionIndex = i;
                    startSessionFinger = touch.fingerId;
                }
            }
        }
        if (startSession)
        {
            if (airTouchLock)
            {
                airTouchLock = false;
            }
            // Subtracting half the handle height centres the handle on the finger.
            gearY = Screen.height - Input.GetTouch(startSessionIndex).position.y - (Screen.height * 0.025f);
            // Only touches between 0.1 and 0.4 of the screen height, the track's span, change the
            // throttle. With a height of 1000, a touch at y 150 gives 275 - 150 = 125, and one at
            // 350 gives -75. Outside the span the last value is kept.
            if (Input.GetTouch(startSessionIndex).position.y < (Screen.height * 0.4f) && Input.GetTouch(startSessionIndex).position.y > (Screen.height * 0.1f))
            {
                position.y = (Screen.height * 0.275f - Input.GetTouch(startSessionIndex).position.y);
            }
            
            gearRect = new Rect(Screen.width * 0.8f, gearY, Screen.width * 0.15f, Screen.height * 0.05f);
            gearRectTrans = new Rect(Screen.width * 0.8f, gearY - (Screen.height * 0.025f), Screen.width * 0.15f, Screen.height * 0.1f);
            // The hit rects were already rebuilt from the unclamped `gearY`; this clamp only pins
            // the drawn handle to the track's top (0.6) or bottom (0.85).
            if (Input.GetTouch(startSessionIndex).position.y > (Screen.height * 0.4f))
            {
                gearY = Screen.height * 0.6f;
            }
            else if (Input.GetTouch(startSessionIndex).position.y < (Screen.height * 0.1f))
            {
                gearY = Screen.height * 0.85f;

            }
            if (Input.GetTouch(startSessionIndex).phase == TouchPhase.Ended)
            {
                startSession = false;
            }
        }

    }

    private void OnGUI()
    {
        if (!collision.IsGameOver)
        {
            // Draws the handle slightly narrower and taller than the rect Update builds, and
            // rebuilds the hit rect from the current `gearY`.
            gearRect = new Rect(Screen.width * 0.815f, gearY, Screen.width * 0.12f, Screen.height * 0.07f);
            gearRectTrans = new Rect(Screen.width * 0.8f, gearY - (Screen.height * 0.025f), Screen.width * 0.15f, Screen.height * 0.1f);
            GUI.DrawTexture(new Rect(Screen.width * 0.85f, Screen.height * 0.6f, Screen.width * 0.05f, Screen.height * 0.3f), joyBG);
            GUI.DrawTexture(gearRect, gearTexture);
        }
    }
}
