/*
 * Converts between motor steps and travel distance, using steps per turn and either the travel per
 * turn or a roller diameter whose circumference stands in for the travel. GetMM and GetSteps build
 * on GetAxisResolution, and GetRotateSteps builds on GetRotateStepMM. All methods are static and
 * keep no state.
 */
using System;

namespace De.Selmerex.SMC4D.Basics
{
    /// <summary>
    /// Funktion zur Berechnung von Schritten
    /// </summary>
    public class StepCalc
    {
        public StepCalc()
        {
        }

        /// <summary>
        /// Returns steps per unit of travel, e.g. 200 steps at 5 per turn gives 40. Zero travel per
        /// turn returns 0 instead of dividing by zero.
        /// </summary>
        static public double GetStepMM(int aStepsTurn, double aWayTurn)
        {
            if (aWayTurn == 0) return 0;
            return (double)aStepsTurn / aWayTurn;
        }

        /// <summary>
        /// Uses the circumference as travel per turn: 200 steps on diameter 10 gives about 6.37
        /// steps per unit.
        /// </summary>
        static public double GetRotateStepMM(int aStepsTurn, double aDiameter)
        {
            if (aDiameter == 0) return 0;
            return (double)aStepsTurn / (aDiameter * Math.PI);
        }

        /// <summary>
        /// Inverse of GetStepMM, giving travel per step: 200 steps at 5 per turn gives 0.025. Zero
        /// steps per turn returns 0.
        /// </summary>
        static public double GetAxisResolution(int aStepsTurn, double aWayTurn)
        {
            if (aStepsTurn == 0)
                return aStepsTurn;
            return aWayTurn / (double)aStepsTurn;
        }

        static public double GetMM(int aStepsTurn, double aWayTurn, int aSteps)
        {
            return GetAxisResolution(aStepsTurn, aWayTurn) * aSteps;
        }

        /// <summary>
        /// Math.Round rounds midpoints to even, so 10 units at 0.025 per step gives 400 steps, and
        /// an exact 2.5 steps would become 2.
        /// </summary>
        static public int GetSteps(int aStepsTurn, double aWayTurn, double aMM)
        {
            return (int)Math.Round(aMM / GetAxisResolution(aStepsTurn, aWayTurn), 0);
        }

        static public int GetRotateSteps(int aStepsTurn, double aDiameter, double aMM)
        {
            return (int)Math.Round(aMM / GetRotateStepMM(aStepsTurn, aDiameter), 0);
        }
    }
}
