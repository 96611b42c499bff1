/*
 * Defines six integer codes, numbered 1 to 6, as public constants that can be read by class name;
 * Start and Update are empty.
 */
using System;
using UnityEngine;

[Serializable]
public class ConstantScriptRF : MonoBehaviour
{
    [NonSerialized] public const int HIT = 1;

    [NonSerialized] public const int ENEMYFALL = 2;

    [NonSerialized] public const int PLAYERFALL = 3;

    [NonSerialized] public const int BUTTONCLICK = 4;

    [NonSerialized] public const int BIKESTART = 5;

    [NonSerialized] public const int CHANGEBIKE = 6;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }
}
