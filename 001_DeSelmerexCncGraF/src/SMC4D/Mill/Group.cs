/*
 * Serializable holder of a group type, C_Vectors (1) by default or C_Drills (2). The Type setter
 * accepts any int without checking.
 */
using System;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.CncGraF.SMC4D.Mill
 {
  [Serializable]
  public class Group
   {
    public const int C_Vectors = 1;
    public const int C_Drills = 2;

    private int myGroupType = Group.C_Vectors;
    
    public Group ()
     {

     }

    public Group (int aGroupType)
     {
      myGroupType = aGroupType;
     }

    public int Type
     {
      get { return myGroupType; }
      set { myGroupType = value; }
     }
   }
 }
