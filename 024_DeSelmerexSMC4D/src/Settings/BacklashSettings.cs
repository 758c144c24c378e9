/*
 * Stores one backlash value per axis (X, Y, Z, A), with an On flag and an MM flag that says
 * whether the values are millimetres or step counts. The GetXMM to GetAMM methods always return
 * millimetres, converting step counts through StepCalc.GetMM.
 */
using System;
using De.Selmerex.SMC4D.Basics;

namespace De.Selmerex.SMC4D.Settings {
   /// <summary>
   /// Backlash is the deviation between "work"-movment and "set"-movment
   /// </summary>
   [Serializable]
   public class BacklashSettings {

      private bool myOn;
      private Double myX;
      private Double myY;
      private Double myZ;
      private Double myA;
      /// <summary>
      /// Defaults to true, so a new instance reads X to A as millimetres until MM is set false.
      /// </summary>
      private bool myMM = true;

      public BacklashSettings() {
      }

      public bool MM {
         get { return myMM; }
         set { myMM = value; }
      }

      /// <summary>
      /// The GetXMM to GetAMM methods ignore On, so callers must check it themselves.
      /// </summary>
      public bool On {
         get { return myOn; }
         set { myOn = value; }
      }        

      public Double GetXMM(int aXStepTurn, Double aXWayTurn) {
         if (myMM) return myX;
         // In step mode the value is cast to int, dropping any fraction: 3.7 becomes 3 steps
         // before conversion with this axis's steps and way per turn.
         return StepCalc.GetMM(aXStepTurn, aXWayTurn, (int)myX);
      }

      public Double GetYMM(int aYStepTurn, Double aYWayTurn) {
         if (myMM) return myY;         
         return StepCalc.GetMM(aYStepTurn, aYWayTurn, (int)myY);        
      }

      public Double GetZMM(int aZStepTurn, Double aZWayTurn) {
         if (myMM) return myZ;
         return StepCalc.GetMM(aZStepTurn, aZWayTurn, (int)myZ);        
      }

      public Double GetAMM(int aAStepTurn, Double aAWayTurn) {
         if (myMM) return myA;
         return StepCalc.GetMM(aAStepTurn, aAWayTurn, (int)myA);              
      }

      public Double X {
         get { return myX; }
         set { myX = value; }
      }

      public Double Y {
         get { return myY; }
         set { myY = value; }
      }

      public Double Z {
         get { return myZ; }
         set { myZ = value; }
      }

      public Double A {
         get { return myA; }
         set { myA = value; }
      }
   }
}
