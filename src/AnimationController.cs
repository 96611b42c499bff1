using UnityEngine;

/// <summary>
/// A racing rival's animation: STANDING until the race starts, then RIDING, and JUMP for a second after an
/// EnemyJump trigger (enemyJumpFlag).
/// </summary>
public class AnimationController : MonoBehaviour
{
	public bool enemyJumpFlag;
	private bool started;
	private float jumpEnd;
	private string clip;

	private void Update ()
	{
		if (enemyJumpFlag) {
			enemyJumpFlag = false;
			jumpEnd = Time.time + 1f;
		}
		started |= Constant_Init.gameState == 0;
		string next = Time.time < jumpEnd ? "JUMP" : started ? "RIDING" : "STANDING";
		if (animation.enabled && next != clip) {
			clip = next;
			animation.CrossFade (clip);
		}
	}
}
