/*
 * Holds a subdivision count: GetNodesCount ignores chordalErr and returns that count, and GetNodes
 * writes nothing here.
 */
using System;

namespace De.Selmerex.GlView.Nurbs
{
	[Serializable()]
	public class TrimEntity
	{
		protected int subdivisions;


		public TrimEntity()
		{
			subdivisions=1;
		}

		public TrimEntity(int nSegments)
		{
			subdivisions=nSegments;
		}

		public int Subdivisions
		{
			get {return subdivisions;}
			set {subdivisions=value;}
		}
		public virtual int GetNodesCount(float chordalErr)
		{
			return subdivisions;
		}

		public virtual void GetNodes(ref int index, ref float[,] nodes, float uSpan, float vSpan)
		{
		}

	}
}
