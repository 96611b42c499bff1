/*
 * Two public static strings hold the mission-complete and mission-failed reasons.
 */
using UnityEngine;


[System.Serializable]
public class StaticVariables : MonoBehaviour
{
	[System.NonSerialized]
	public static string Mission_Complete_Reason ;
	
	[System.NonSerialized]
	public static string Mission_Failed_Reason;	
}
