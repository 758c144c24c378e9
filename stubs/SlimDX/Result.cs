// Stand-in for SlimDX.Result of the SlimDX library: the outcome of a device call, and the
// outcome of the last call made on this thread (Result.Last).
using System;

namespace SlimDX
{
    public struct Result
    {
        [ThreadStatic]
        private static Result myLast;

        private readonly int myCode;

        private Result(int aCode)
        {
            myCode = aCode;
        }

        /// <summary>0 is success, a negative code a failure (as HRESULTs are).</summary>
        public int Code { get { return myCode; } }

        public bool IsSuccess { get { return myCode >= 0; } }

        public bool IsFailure { get { return myCode < 0; } }

        /// <summary>The result of the last device call on this thread.</summary>
        public static Result Last { get { return myLast; } }

        internal static Result Record(bool aSuccess)
        {
            // A failure is reported as DIERR_INPUTLOST (0x8007001E): the device cannot be read.
            myLast = new Result(aSuccess ? 0 : unchecked((int)0x8007001E));
            return myLast;
        }
    }
}
