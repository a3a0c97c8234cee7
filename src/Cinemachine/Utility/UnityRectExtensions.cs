/*
 * Adds a Rect extension that grows a rectangle evenly on every side.
 */
using UnityEngine;

namespace Cinemachine.Utility
{
    /// <summary>UnityRect extensions.</summary>
    public static class UnityRectExtensions
    {
        /// <summary>Return an enlarged rectangle</summary>
        public static Rect Inflated(this Rect r, Vector2 delta)
        {
            // Example: for Rect(0,0,10,10) and delta (1,2) the result is (-1,-2,12,14); a negative
            // delta shrinks it.
            return new Rect(r.xMin - delta.x, r.yMin - delta.y,
                r.width + delta.x*2, r.height + delta.y*2);
        }
    }
}
