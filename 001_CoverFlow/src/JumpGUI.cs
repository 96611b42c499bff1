using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class JumpGUI : MonoBehaviour
{
	[NonSerialized]
	public static int jumpGUIFlag = 1;

	[NonSerialized]
	public static bool jumpEnable = true;

	private Text jumpLabel;

	public virtual void Start()
	{
		jumpLabel = (Text)GetComponent(typeof(Text));
	}

	public virtual void Update()
	{
		// As TimeGUI: the label is shown once, when something sets jumpEnable.
		if (jumpEnable)
		{
			jumpEnable = false;
			jumpLabel.enabled = true;
		}
	}
}
