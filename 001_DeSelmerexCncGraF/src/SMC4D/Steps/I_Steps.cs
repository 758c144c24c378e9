/*
 * Builds steps from a starting mill step, with drawing optional, for a Txx, index and repeat
 * count, then exposes the resulting polygon byte arrays, spindle state, depth, an abort flag and
 * progress counters, plus Close.
 */
using System;
using System.Collections.Generic;

namespace De.Selmerex.CncGraF.SMC4D.Steps
{
	public interface I_Steps                         
	{
		bool Create(De.Selmerex.SMC4D.Mill.Step aStartStep,bool aDraw,int aTxx,int aIndex,int aRepeat);
		List<byte[]> PolygonList{get;}
		void Close();
		bool SpindleOn { get;}
		float Depth { get;set;}
		bool Abort {get;set;}
		bool IsLineNumber { get;}
		int Maximal { get;}
		int Value { get;}
		int Index { get;}
		int UsePropertiesFromTxx { get;set;}
	}
}
