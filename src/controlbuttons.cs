/*
 * Declares an empty MonoBehaviour component with no fields or behaviour.
 */
using System;
using UnityEngine;

[System.Serializable]
public class controlbuttons : UnityEngine.MonoBehaviour
{
}
