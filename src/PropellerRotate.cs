/*
 * Spins the object about a local axis at a constant rate, recomputed from elapsed time.
 */
using System;
using UnityEngine;

[Serializable]
public class PropellerRotate : MonoBehaviour
{
    public Vector3 rotationAxis = Vector3.up;
    public float angleOffset;
    public float angleRotationSpeed;
    /// <summary>
    /// The angle is in degrees since startup, so speed 90, offset 0 gives 180 at two seconds.
    /// </summary>
    public void LateUpdate() { transform.localRotation = Quaternion.AngleAxis(angleRotationSpeed * Time.time + angleOffset, rotationAxis); }
}
