/*
 * A component with no fields or behaviour of its own.
 */
using UnityEngine;
using System;

[System.Serializable]
public class T4MObject : MonoBehaviour
{
}
