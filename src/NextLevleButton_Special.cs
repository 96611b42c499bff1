using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Has no behaviour; Unity does not call a method named Main.
/// </summary>
public class NextLevleButton_Special : MonoBehaviour {

    void Main() {
    }

}
