using UnityEngine;

/// <summary>
/// Marks a fight rider that crashed and waits for a continue: KeysManager adds it on the hit and
/// removes it when the run continues (SpawnPlayerBikeRF does the respawn).
/// </summary>
public class RewindUnit : MonoBehaviour
{
}
