// Stand-in for Cinemachine's vector helpers, written from how UnityQuaternionExtensions uses them.
using System;
using UnityEngine;

namespace Cinemachine.Utility
{
    public static class UnityVectorExtensions
    {
        /// <summary>The vector less its part along planeNormal, which must be unit length.</summary>
        public static Vector3 ProjectOntoPlane(this Vector3 vector, Vector3 planeNormal) =>
            vector - Vector3.Dot(vector, planeNormal) * planeNormal;

        /// <summary>True when the vector is too short to give a direction.</summary>
        public static bool AlmostZero(this Vector3 v) => v.sqrMagnitude < 1e-8f;

        /// <summary>
        /// The angle in degrees from one vector to the other, 0 to 180, negative when the turn runs
        /// clockwise about refNormal (its cross product points away from refNormal).
        /// </summary>
        public static float SignedAngle(Vector3 from, Vector3 to, Vector3 refNormal)
        {
            var cross = Vector3.Cross(from, to);
            float angle = (float)Math.Atan2(cross.magnitude, Vector3.Dot(from, to)) * Mathf.Rad2Deg;
            return Vector3.Dot(cross, refNormal) < 0 ? -angle : angle;
        }
    }
}
