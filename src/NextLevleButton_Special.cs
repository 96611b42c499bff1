using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Has no behaviour.
/// </summary>
public class NextLevleButton_Special : MonoBehaviour {
}
