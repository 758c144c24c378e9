/*
 * Numeric run type codes for machine runs, such as job, zero, park, measure, Z scan, hill, move,
 * automatic tool change steps and macro phases, wrapped in a small holder whose Type can be set at
 * construction or later. A second set of constants gives the job-run steps readable names. Each of
 * these names equals one of the C_Type codes, so both spellings compare equal.
 */
using System;
using System.Windows.Forms;
using De.Selmerex.Editor;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility;
using De.Selmerex.SMC4D.Mill;
using De.Selmerex.SMC4D.Basics;
using De.Selmerex.CncGraF.SMC4D.Mill;
using De.Selmerex.CncGraF.SMC4D.Steps;
using De.Selmerex.CncGraF.Document;

namespace De.Selmerex.CncGraF.SMC4D.Mill {
    public class RunType {
        /// <summary>
        /// Shared interval constant; it is not one of the type codes.
        /// </summary>
        public const int C_TimerInterval = 100;
        public const int C_TypeJob = 1;
        public const int C_TypeZero = 2;
        public const int C_TypePark = 3;
        public const int C_TypeMeasure = 4;
        public const int C_TypeScanZ = 5;
        public const int C_TypeHill = 6;
        public const int C_TypeMove = 7;
        public const int C_TypeAutoTool = 8;
        public const int C_TypeAutoToolFetch = 9;
        public const int C_TypeAutoToolPutOff = 10;
        public const int C_TypeAutoToolUp = 11;
        public const int C_TypeAutoToolDown = 12;
        public const int C_TypeScanHill = 13;
        public const int C_TypeMacroFirst = 14;
        public const int C_TypeMacroEnd = 15;
        public const int C_TypeMacroAfterRepetition = 16;
        public const int C_TypeMacro = 17;
        public const int C_TypeJobAfterZero = 18;

        // The steps of a job run (JobExe) by name.
        public const int JOB = C_TypeJob;
        /// <summary>
        /// These are aliases, not new codes, for example MOVE_PARK_TOOL_BEFORE_START is 3.
        /// MOVE_ZERO_XY_BEFORE_MEASURE_TOOL_BEFORE_START maps to C_TypeMove (7), not to a scan
        /// code. Codes 6, 8, 11, 12, 13, 17 and 18 have no alias.
        /// </summary>
        public const int MOVE_ZERO_END = C_TypeZero;
        public const int MOVE_PARK_TOOL_BEFORE_START = C_TypePark;
        public const int MEASURE = C_TypeMeasure;
        public const int MOVE_MEASURE_TOOL_BEFORE_START = C_TypeScanZ;
        public const int MOVE_ZERO_XY_BEFORE_MEASURE_TOOL_BEFORE_START = C_TypeMove;
        public const int MOVE_AUTOTOOLFETCH = C_TypeAutoToolFetch;
        public const int MOVE_AUTOTOOLPUTOFF = C_TypeAutoToolPutOff;
        public const int MOVE_MACRO_BEFORE_PROCESSING = C_TypeMacroFirst;
        public const int MOVE_MACRO_END = C_TypeMacroEnd;
        public const int MOVE_MACRO_AFTER_PROCESSING = C_TypeMacroAfterRepetition;

        int myRunType;
        public RunType(int aRunType) {
            myRunType = aRunType;
        }
        /// <summary>
        /// Leaves Type at 0, which matches none of the constants until Type is set.
        /// </summary>
        public RunType() {
        }
        public int Type {
            get {
                return myRunType;
            }
            set {
                myRunType = value;
            }
        }
    }
}
