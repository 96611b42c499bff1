using UnityEngine;

/// <summary>
/// The racing rider's animation, from the flags CarUserControl and HitWalls set: STANDING, RIDING, RIDING2
/// (top speed), WHEELIE, BRAKE, JUMP (airborne at speed, jumping, or hopping back on after a crash) and
/// STUNT1-5 (st) off a stunt ramp, with LEFT/RIGHT leans over them. signal1 sounds when the rider sets off,
/// signal2 on a stunt.
/// </summary>
public class AnimationPlaying : MonoBehaviour
{
	public bool ride, wheelie, jumpFlagSpeed, riding2, stuntFlag, frontBreak, jumpFlag, gameStarted;
	public bool onGround = true;
	public int st = 1;
	public float inputSteer, forwardSteer;
	public static bool signal1, signal2;
	private AnimationState leanLeft, leanRight;
	private string clip;
	private bool stunt;

	private void Start ()
	{
		signal1 = signal2 = false;
		leanLeft = animation["LEFT"];
		leanRight = animation["RIGHT"];
		foreach (AnimationState lean in new AnimationState[] { leanLeft, leanRight }) {
			lean.layer = 10;
			lean.blendMode = AnimationBlendMode.Blend;
			lean.wrapMode = WrapMode.ClampForever;
			lean.enabled = true;
			lean.weight = 1;
		}
	}

	private void Update ()
	{
		if (!animation.enabled)
			return;
		if (!gameStarted && Constant_Init.gameState == 0) {
			gameStarted = true;
			signal1 = true;
		}
		if (onGround)
			stunt = false;
		else if (stuntFlag && !stunt) {
			stunt = true;
			signal2 = true;
		}
		string next = stunt ? "STUNT" + st : jumpFlag || PlayerJump.jumpFlag || (!onGround && jumpFlagSpeed) ? "JUMP"
			: wheelie ? "WHEELIE" : frontBreak ? "BRAKE" : riding2 ? "RIDING2" : ride ? "RIDING" : "STANDING";
		if (next != clip) {
			clip = next;
			animation.CrossFade (clip);
		}
		// The lean grows with speed up to 10.
		float lean = Mathf.Clamp (inputSteer, -1f, 1f) * Mathf.Clamp01 (forwardSteer / 10f);
		leanRight.normalizedTime = lean;
		leanLeft.normalizedTime = -lean;
	}
}
