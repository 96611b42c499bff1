/*
 * Keeps backCam true while the player presses, drags or holds a touch on this object during play,
 * and false once it is released.
 */
using System;
using UnityEngine;

[Serializable]
public class dummy : MonoBehaviour
{
	[NonSerialized]
	public static bool playerGotHit;

	public bool backCam;

	public virtual void Awake()
	{
	}

	public virtual void Start()
	{
		// Resets the shared hit flag for each new scene, so a hit from a previous run doesn't
		// block the camera.
		dummy.playerGotHit = false;
	}

	public virtual void OnMouseDrag()
	{
		if (!dummy.playerGotHit && Constant_Init.gameState == 0)
		{
			backCam = true;
		}
	}

	public virtual void OnMouseUp()
	{
		backCam = false;
	}

	public virtual void Update()
	{
		// A hit overrides any press on every frame it stays set.
		if (dummy.playerGotHit)
		{
			backCam = false;
		}
		int touchCnt = Input.touchCount;
		if (touchCnt > 0)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);
				if (guiTexture.HitTest(touch.position))
				{
					// Release is checked before hold, but a touch has one phase per frame, so at
					// most one of these applies.
					if (touch.phase == TouchPhase.Canceled || touch.phase == TouchPhase.Ended)
					{
						backCam = false;
					}
					if (touch.phase == TouchPhase.Stationary && Constant_Init.gameState == 0 && !dummy.playerGotHit)
					{
						backCam = true;
					}
				}
			}
		}
	}
}
