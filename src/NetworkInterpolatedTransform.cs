/*
 * The interpolation component of a networked object. It holds nothing: InterpolateControl only
 * looks it up by name and switches it on for remote copies and off for the locally owned one.
 */
using System;
using UnityEngine;

[Serializable]
public class NetworkInterpolatedTransform : MonoBehaviour
{
}
