using UnityEngine;

namespace Cinemachine.Utility
{
    /// <summary>UnityQuaternion extensions</summary>
    public static class UnityQuaternionExtensions
    {
        /// <summary>Interpolate between two quaternions, relative to a reference up direction.</summary>
        /// <param name="qA">From quaternion</param>
        /// <param name="qB">Target quaternion</param>
        /// <param name="t">Interpolation amount, in range[0,1]</param>
        /// <param name="up">World Up</param>
        /// <returns>
        /// Interpolation between from and to quaternions, taking the shortest angle for each euler axis.
        /// </returns>
        public static Quaternion SlerpWithReferenceUp(Quaternion qA, Quaternion qB, float t, Vector3 up)
        {
            // Project the forward axes onto the plane perpendicular to up
            var forwardA = (qA * Vector3.forward).ProjectOntoPlane(up);
            var forwardB = (qB * Vector3.forward).ProjectOntoPlane(up);
            // A forward parallel to up has no horizontal heading to build a frame from, so plain
            // Slerp is used instead.
            if (forwardA.AlmostZero() || forwardB.AlmostZero())
                return Quaternion.Slerp(qA, qB, t);

            // Get a rotation that relates them. Then change the relative axes from world to A
            var look = Quaternion.LookRotation(forwardA, up);
            // Both rotations are expressed in a frame built from A's heading and up. This keeps
            // each euler yaw a small offset from that heading.
            var relA = Quaternion.Inverse(look) * qA;
            var relB = Quaternion.Inverse(look) * qB;

            // Measure and then interpolate the euler angles
            var vA = relA.eulerAngles;
            // LerpAngle takes the short way round: 350 to 10 at t 0.5 gives 0, not 180.
            var vB = relB.eulerAngles;

            // Recombine
            return look * Quaternion.Euler(
                Mathf.LerpAngle(vA.x, vB.x, t),
                Mathf.LerpAngle(vA.y, vB.y, t), 
                Mathf.LerpAngle(vA.z, vB.z, t));
        }

        /// <summary>Normalize a quaternion</summary>
        public static Quaternion Normalized(this Quaternion q)
        {
            // Scales all four components to unit length. A near-zero quaternion comes back as
            // zero, because Vector4.normalized returns zero then.
            var q4 = new Vector4(q.x, q.y, q.z, q.w).normalized;
            return new Quaternion(q4.x, q4.y, q4.z, q4.w);
        }

        /// <summary>
        /// Given a look direction, return a Quaternion with that direction as its
        /// forward axis, and with the smallest possible angle between current rotation and target.
        /// </summary>
        /// <param name="orient">The current rotation.</param>
        /// <param name="lookAtDir">The direction where the camera should look</param>
        /// <param name="worldUp">Must be normalized</param>
        /// <returns>Rotation vector to apply to the current rotation in order to 
        /// align the current rotation's "forward" axis with the target, as much
        /// as possible without rotating around the forward axis</returns>
        public static Vector2 GetCameraRotationToTarget(
            this Quaternion orient, Vector3 lookAtDir, Vector3 worldUp)
        {
            // A zero direction has no target, so no rotation is returned.
            if (lookAtDir.AlmostZero())
                return Vector2.zero;

            // Work in local space
            var localToWorld = Quaternion.Inverse(orient);
            // In orient's local space the current forward is simply Vector3.forward.
            var localUp = localToWorld * worldUp;
            lookAtDir = localToWorld * lookAtDir;

            float panDelta = 0;
            var flatDir = lookAtDir.ProjectOntoPlane(localUp);
            if (!flatDir.AlmostZero())
            {
                var desired = Vector3.forward.ProjectOntoPlane(localUp);
                if (desired.AlmostZero())
                {
                    if (Vector3.Dot(desired, localUp) > 0)
                         desired = Vector3.down.ProjectOntoPlane(localUp);
                    else 
                        desired = Vector3.up.ProjectOntoPlane(localUp);
                }
                // Pan is the signed angle about local up from the flattened forward to the
                // flattened target.
                panDelta = UnityVectorExtensions.SignedAngle(desired, flatDir, localUp);
            }
            
            // Tilt is measured after the pan, about the panned right axis. The result is (tilt,
            // pan), the order ApplyCameraRotation expects.
            var tiltQ = Quaternion.AngleAxis(panDelta, localUp);
            var tiltDelta = UnityVectorExtensions.SignedAngle(
                tiltQ * Vector3.forward, lookAtDir, tiltQ * Vector3.right);

            return new Vector2(tiltDelta, panDelta);
        }

        /// <summary>
        /// Given incremental euler rotations, apply them to a given orientation.
        /// </summary>
        /// <param name="orient">The orientation on which to operate.</param>
        /// <param name="rot">Delta, in degrees - euler angles in vector form.</param>
        /// <param name="worldUp">Must be normalized</param>
        /// <returns>The new rotation</returns>
        public static Quaternion ApplyCameraRotation(
            this Quaternion orient, Vector2 rot, Vector3 worldUp)
        {
            var tiltAxis = Quaternion.AngleAxis(rot.x, Vector3.right);
            // Pan multiplies on the left, about world up, and tilt on the right, about local
            // right. Tilting therefore never changes the heading.
            return Quaternion.AngleAxis(rot.y, worldUp) * orient * tiltAxis;
        }
    }
}
