using System;

namespace CNCFont
{
    /// <summary>
    /// A point or direction in the plane. Shared with 004_CalibrationCtrl (marker centres and
    /// calibration segments); it lives here so that font files, which may only hold this
    /// assembly's types, can store it.
    /// </summary>
    [Serializable]
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public float Length
        {
            get { return (float)Math.Sqrt(x * x + y * y); }
        }

        public float LengthSquared
        {
            get { return x * x + y * y; }
        }

        /// <summary>
        /// Scales the vector to length 1; a zero vector has no direction and stays zero.
        /// </summary>
        public void Normalize()
        {
            float len = Length;
            if (len > 0)
            {
                x /= len;
                y /= len;
            }
        }

        public static Vector2 operator +(Vector2 a, Vector2 b)
        {
            return new Vector2(a.x + b.x, a.y + b.y);
        }

        public static Vector2 operator -(Vector2 a, Vector2 b)
        {
            return new Vector2(a.x - b.x, a.y - b.y);
        }

        public static Vector2 operator *(float f, Vector2 v)
        {
            return new Vector2(f * v.x, f * v.y);
        }

        public override string ToString()
        {
            return string.Format("({0:0.##}; {1:0.##})", x, y);
        }
    }
}
