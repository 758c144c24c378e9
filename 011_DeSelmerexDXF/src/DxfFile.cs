/*
 * Two plain value structs: point holds x, y, z and a fourth float W, and ToolSlot pairs a Number
 * with a Code. Each constructor only assigns every field, and as structs both are copied on
 * assignment.
 */
using System.Windows.Forms;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.GlView;
using De.Selmerex.GlView.Standard;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility;

namespace De.Selmerex.DXF
{
    public struct point
    {
        public float x;
        public float y;
        public float z;
        public float W;

        public point(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.W = w;
        }
    }

    public struct ToolSlot
    {
        public int Number;
        public int Code;

        public ToolSlot(int number, int code)
        {
            this.Number = number;
            this.Code = code;
        }
    }
}
