/// <summary>
/// The jump label's flags, as CarUserControl sets them.
/// </summary>
public static class JumpGUI
{
	public static int jumpGUIFlag = 1;

	public static bool jumpEnable = true;
}
