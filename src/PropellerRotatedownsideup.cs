/*
 * Sets the local rotation each frame to a time-driven angle about a chosen axis.
 */
using System;
using UnityEngine;

[Serializable]
public class PropellerRotatedownsideup : MonoBehaviour
{
    public Vector3 rotationAxis = Vector3.up;
    public float angleOffset;
    public float angleRotationSpeed;
    /// <summary>
    /// The rotation is absolute, overwriting any other local rotation; e.g. offset 30, speed 10
    /// gives 80 at five seconds.
    /// </summary>
    public void LateUpdate() { transform.localRotation = Quaternion.AngleAxis(angleRotationSpeed * Time.time + angleOffset, rotationAxis); }
}
