/*
 * Represents a mutable 2D vector with arithmetic operators, and each named static method just
 * forwards to its operator. Equality is approximate: two vectors are equal when the squared length
 * of their difference is at most double.Epsilon, and NaN components mark an invalid vector.
 */
using System;

namespace De.Selmerex.Utility.Formulary
{
    public struct VSegment
    {
        public double x;
        public double y;

        public double Length
        {
            get
            {
                return Math.Sqrt(x * x + y * y);
            }
        }

        public double LengthSquare
        {
            get
            {
                return x * x + y * y;
            }
        }

        public VSegment(double x, double y)
        {
            this.x = x;
            this.y = y;
        }

        public static VSegment Add(VSegment left, VSegment right)
        {
            return left + right;
        }

        public static VSegment operator +(VSegment left, VSegment right)
        {
            return new VSegment(left.x + right.x, left.y + right.y);
        }

        public static VSegment Subtract(VSegment left, VSegment right)
        {
            return left - right;
        }

        public static VSegment operator -(VSegment left, VSegment right)
        {
            return new VSegment(left.x - right.x, left.y - right.y);
        }

        public static VSegment Multiply(VSegment left, double scalar)
        {
            return left * scalar;
        }

        public static VSegment operator *(VSegment left, double scalar)
        {
            return new VSegment(left.x * scalar, left.y * scalar);
        }

        public static VSegment Multiply(double scalar, VSegment right)
        {
            return scalar * right;
        }

        public static VSegment operator *(double scalar, VSegment right)
        {
            return new VSegment(right.x * scalar, right.y * scalar);
        }

        public static VSegment Negate(VSegment left)
        {
            return -left;
        }

        public static VSegment operator -(VSegment left)
        {
            return new VSegment(-left.x, -left.y);
        }

        /// <summary>
        /// Scales the vector to length 1 in place and returns the length it had before. A vector no
        /// longer than double.Epsilon is left as it is, so (0,0) returns 0 unchanged, while (3,4)
        /// becomes (0.6,0.8) and returns 5.
        /// </summary>
        public double Normalize()
        {
            double length = this.Length;
            if (length > double.Epsilon)
            {
                double oneOverLength = 1.0f / length;
                x *= oneOverLength;
                y *= oneOverLength;
            }
            return length;
        }

        public bool IsInvalid()
        {
            return double.IsNaN(x) || double.IsNaN(y);
        }

        /// <summary>
        /// Both components are NaN. Every comparison with NaN is false, so Invalid == Invalid is
        /// false; test with IsInvalid instead.
        /// </summary>
        public static VSegment Invalid = new VSegment(double.NaN, double.NaN);

        public static bool operator ==(VSegment left, VSegment right)
        {
            // double.Epsilon is the smallest positive double, so only differences shorter than
            // about 1e-162 count as equal, which in practice is nearly exact equality.
            return (left - right).LengthSquare <= double.Epsilon;
        }

        public static bool operator !=(VSegment left, VSegment right)
        {
            return !(left == right);
        }

        public double Dot(VSegment other)
        {
            return this.x * other.x + this.y * other.y;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is VSegment))
            {
                return false;
            }
            VSegment v = (VSegment)obj;
            // Delegates to the tolerant ==, so Equals and == agree.
            return this == v;
        }

        public override int GetHashCode()
        {
            return x.GetHashCode() ^ y.GetHashCode();
        }
    }
}
