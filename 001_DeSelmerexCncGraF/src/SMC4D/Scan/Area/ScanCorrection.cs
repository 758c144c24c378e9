using System;
using System.IO;
using System.Drawing;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.SMC4D.Mill;
using System.Collections;

namespace De.Selmerex.CncGraF.SMC4D.Scan.Area
{
	/// <summary>
	/// Correction Class of all ark lens.
	/// </summary>
	public class ScanCorrection
	{
		/// <summary>
		/// Round digits.
		/// </summary>
		private const int C_Round=3;
		/// <summary>
		/// Out file extend parameter.
		/// </summary>
		private const char C_AddExt='$';
		/// <summary>
		/// Command number for one steps.
		/// </summary>
		private const int C_MaxSteps=200;
		/// <summary>
		/// Comand file reader class.
		/// </summary>
		private StepReader myStepReader;
		/// <summary>
		/// Comand file writer class.
		/// </summary>
		private StepWriter myStepWriter;
		/// <summary>
		/// Data Class
		/// </summary>
		private ScanData myScanData;
		/// <summary>
		/// Center point of coordinate system.
		/// </summary>
		private PointF myZero=new PointF(0f,0f);
		/// <summary>
		/// First step line
		/// </summary>
		private Step myFirst;
		/// <summary>
		/// Next step line.
		/// </summary>
		private Step myNext;
		/// <summary>
		/// Result line.
		/// </summary>
		private ArrayList myStepResultList=new ArrayList();
		/// <summary>
		/// Inside lines.
		/// </summary>
		private ArrayList myStepInsideList=new ArrayList();
		/// <summary>
		/// Raster number start point.
		/// </summary>
		private double myRNumberX1;
		/// <summary>
		/// Raster number start point.
		/// </summary>
		private double myRNumberY1;
		/// <summary>
		/// Raster number end point
		/// </summary>
		private double myRNumberX2;
		/// <summary>
		/// Raster number end point
		/// </summary>
		private double myRNumberY2;
		/// <summary>
		/// Vector step size.
		/// </summary>
		private PointF myRSize=new PointF(0f,0f);
		/// <summary>
		/// Line vector inclination.
		/// </summary>
		private double myInclination;
		/// <summary>
		/// Line vector sub length in raster x.
		/// </summary>
		private double myVLengthX1;
		/// <summary>
		/// Line vector sub length in raster y.
		/// </summary>
		private double myVLengthY1;
		/// <summary>
		/// Line vector sub length in raster x.
		/// </summary>
		private double myVLengthX2;
		/// <summary>
		/// Line vector sub length in raster y.
		/// </summary>
		private double myVLengthY2;
		/// <summary>
		/// Position start value of raster in x.
		/// </summary>
		private double myStartMx;
		/// <summary>
		/// Position start value of raster in y.
		/// </summary>
		private double myStartMy;
		/// <summary>
		/// Step file.
		/// </summary>
		private string myStepFile="";

		/// <summary>
		/// Class constructor
		/// </summary>
		/// <param name="aScanData">Scan data class</param>
		/// <param name="aZero">Coordinate system center</param>
		public ScanCorrection(ScanData aScanData,PointF aZero)
		{
			myScanData=aScanData;
			myZero=aZero;
		}
		/// <summary>
		/// Scan correction of step file.
		/// </summary>
		/// <param name="aStepFile">Step file.</param>
		public void Correction(string aStepFile)
		{
			try
			{
				// The corrected path goes to a side file named after the input plus '$'; Finish
				// replaces the input with it only after every step was read.
				myStepFile=aStepFile;
				myStepReader=new StepReader(aStepFile);
				myStepWriter=new StepWriter(aStepFile+C_AddExt);
				CalculateStepSize();
				SetStartMxy();
				// The first step only primes myFirst; each later step closes a segment from
				// myFirst to myNext.
				while((myNext=GetNext())!=null)
				{
					if(myFirst!=null&&myNext!=null)
					{
						SetRasterNumber(myFirst,myNext);
						SetVectorInclination(myFirst,myNext);
						SetVectorLength(myFirst,myNext);
						// Start point of the segment, then the grid crossings inside it, then the
						// end point, so the output keeps path order.
						Save(ZCorrection(myFirst,myVLengthX1,myVLengthY1,myRNumberX1,myRNumberY1),myStepResultList);
						// A segment whose ends both sit on the shifted origin gets no inside
						// points.
						if(myFirst.X!=0||myFirst.Y!=0||myNext.X!=0||myNext.Y!=0)
						{						
							SetInsideCorrection(myFirst,myNext);
							SetCutPointsFilter(myFirst,myNext);
							SortInsidePoints(myFirst,myNext);
							AddInsideList();
						}
						Save(ZCorrection(myNext,myVLengthX2,myVLengthY2,myRNumberX2,myRNumberY2),myStepResultList);
					}
					myFirst=myNext;
					// Flushes in batches once more than C_MaxSteps results are buffered, so long
					// files are not held in memory.
					SaveToFile(false);
				}
				Finish();
			}
			catch(Exception err)
			{
				throw err;
			}
		}
		/// <summary>
		/// Scan correction of step list.
		/// </summary>
		/// <param name="aStepList">Step list.</param>
		public void Correction(ArrayList aStepList)
		{
			try
			{
				CalculateStepSize();
				SetStartMxy();
				foreach(Step aStep in aStepList)
				{
					// Steps in the list are shifted and rounded in place, and the list is then
					// replaced with the corrected results.
					myNext=GetNext(aStep);
					if(myFirst!=null&&myNext!=null)
					{
						SetRasterNumber(myFirst,myNext);
						SetVectorInclination(myFirst,myNext);
						SetVectorLength(myFirst,myNext);
						Save(ZCorrection(myFirst,myVLengthX1,myVLengthY1,myRNumberX1,myRNumberY1),myStepResultList);
						if(myFirst.X!=0||myFirst.Y!=0||myNext.X!=0||myNext.Y!=0)
						{						
							SetInsideCorrection(myFirst,myNext);
							SetCutPointsFilter(myFirst,myNext);
							SortInsidePoints(myFirst,myNext);
							AddInsideList();
						}
						Save(ZCorrection(myNext,myVLengthX2,myVLengthY2,myRNumberX2,myRNumberY2),myStepResultList);
					}
					myFirst=myNext;
				}
				aStepList.Clear();
				aStepList.AddRange(myStepResultList);
			}
			catch(Exception err)
			{
				throw err;
			}
		}
		/// <summary>
		/// Save the step data to file.
		/// </summary>
		/// <param name="aFinale">Save all data.</param>
		private void SaveToFile(bool aFinale)
		{
			// With aFinale false only a full batch is written; the final call flushes any
			// remainder.
			if(myStepResultList.Count>C_MaxSteps||(myStepResultList.Count>0&&aFinale!=false))
			{
				Filtering();
				myStepWriter.Write(myStepResultList);
				myStepResultList.Clear();
			}
		}
		/// <summary>
		/// Finish correction and delete and rename out file.
		/// </summary>
		private void Finish()
		{
			SaveToFile(true);
			myStepReader.Close();
			myStepWriter.Close();
			File.Delete(myStepFile);
			// Deleting first is needed because File.Move fails when the target file exists.
			File.Move(myStepFile+C_AddExt,myStepFile);
		}
		/// <summary>
		/// Set cut with array filter.
		/// </summary>
		/// <param name="aFirst">First step line</param>
		/// <param name="aLast">Last step line</param>
		private void SetCutPointsFilter(Step aFirst,Step aLast)
		{
			Segment hSegment=new Segment(aFirst.X,aFirst.Y,aLast.X,aLast.Y);
			// Drops cut points that lie more than 0.001 off the segment from aFirst to aLast.
			for(int i=0;i<myStepInsideList.Count;i++)
			{
				Step aStep=(Step)myStepInsideList[i];
				VSegment hVectorA=new VSegment(aStep.X-myZero.X,aStep.Y-myZero.Y);
				VSegment hVectorB;
				hVectorB=hSegment.ClosestTo(hVectorA);
				if(Math.Abs(hVectorB.x-hVectorA.x)>1E-3f||Math.Abs(hVectorB.y-hVectorA.y)>1E-3f)
				{
					myStepInsideList.RemoveAt(i);
					if(myStepInsideList.Count>0)
					{
						// Steps back after a removal so the element that moved into slot i is also
						// checked.
						i--;
					}
				}
			}
		}
		/// <summary>
		/// Sort inside points in vector order.
		/// </summary>
		/// <param name="aFirst">First step line</param>
		/// <param name="aNext">Next step line</param>
		private void SortInsidePoints(Step aFirst,Step aNext)
		{
			myStepInsideList.Sort(new ScanComparer(aFirst,aNext));
		}
		/// <summary>
		/// Add all inside points to result array.
		/// </summary>
		private void AddInsideList()
		{
			myStepResultList.AddRange(myStepInsideList);
		}
		/// <summary>
		/// Get next step command from stepfile.
		/// </summary>
		/// <returns>Next step or null at the end.</returns>
		private Step GetNext()
		{
			Step aStep=myStepReader.Read();
			return GetNext(aStep);
		}
		/// <summary>
		/// Get next step command from stepfile.
		/// </summary>
		/// <param name="aStep">Step to move to the coordinate system.</param>
		/// <returns>Moved step.</returns>
		private Step GetNext(Step aStep)
		{
			if(aStep!=null)
			{
				// Moves the step into the scan system relative to myZero and rounds to 3 digits,
				// so later equality tests on X and Y are stable.
				aStep.X-=myZero.X;
				aStep.Y-=myZero.Y;
				aStep.X=(float)Math.Round(aStep.X,3);
				aStep.Y=(float)Math.Round(aStep.Y,3);
			}
			return aStep;
		}
		/// <summary>
		/// Set all points between two steps.
		/// </summary>
		/// <param name="aFirst">First step line</param>
		/// <param name="aNext">Next step line</param>
		private void SetInsideCorrection(Step aFirst,Step aNext)
		{
			myStepInsideList.Clear();
			// Walks one grid line per pass until start and end raster cells match, e.g. cells 2
			// and 5 in x give cut points at lines 3, 4 and 5.
			while((int)myRNumberX1!=(int)myRNumberX2||(int)myRNumberY1!=(int)myRNumberY2)
			{
				double hStartMx=myRNumberX1;
				double hEndMx=myRNumberX2;
				double hStartMy=myRNumberY1;
				double hEndMy=myRNumberY2;
				// Negative raster numbers lie before the grid border, and no cut points are made
				// there.
				if(hStartMx<0||hEndMx<0||hStartMy<0)
				{ 
					break;
				}
				if(hEndMy<0)
				{
					return;
				}
				SetInsideAngle(aFirst,aNext);
				// Stops when a pass moved no raster number, which would otherwise loop forever.
				if(hStartMx==myRNumberX1&&hEndMx==myRNumberX2&&hStartMy==myRNumberY1&&hEndMy==myRNumberY2)
				{
					return;
				}
			}
		}
		/// <summary>
		///  Set all points between two steps in defined angle to all other ways.
		/// </summary>
		/// <param name="aFirst">First step line</param>
		/// <param name="aNext">Next step line</param>
		private void SetInsideAngle(Step aFirst,Step aNext)
		{
			// Picks the walk direction by the segment's quadrant; equal coordinates match the
			// first fitting case.
			if(aFirst.X<=aNext.X&&aFirst.Y<=aNext.Y)
			{ 
				Case1(aFirst,aNext);
				return;
			}
			if(aFirst.X>=aNext.X&&aFirst.Y<=aNext.Y)
			{ 
				Case2(aFirst,aNext);
				return;
			}
			if(aFirst.X>=aNext.X&&aFirst.Y>=aNext.Y)
			{ 
				Case3(aFirst,aNext);
				return;
			}
			if(aFirst.X<=aNext.X&&aFirst.Y>=aNext.Y)
			{ 
				Case4(aFirst,aNext);
			}
		}
		/// <summary>
		/// Angle one.
		/// </summary>
		/// <param name="aFirst">First step line</param>
		/// <param name="aNext">Next step line</param>
		private void Case1(Step aFirst,Step aNext)
		{
			if((int)myRNumberX1<(int)myRNumberX2)
			{
				// Clamps to DivX so the walk never passes the last grid line.
				if(myRNumberX1+1<myScanData.ScanSettings.DivX)
				{
					myRNumberX1+=1;
				}
				else
				{
					myRNumberX1=myScanData.ScanSettings.DivX;
				}
				Save(ZCorrection(CutPoint1(aFirst,aNext,myRNumberX1)),myStepInsideList);
			}
			if((int)myRNumberY1<(int)myRNumberY2)
			{
				if(myRNumberY1+1<myScanData.ScanSettings.DivY)
				{
					myRNumberY1+=1;
				}
				else
				{
					myRNumberY1=myScanData.ScanSettings.DivY;
				}
				Save(ZCorrection(CutPoint2(aFirst,aNext,myRNumberY1)),myStepInsideList);
			}
		}
		/// <summary>
		/// Angle two.
		/// </summary>
		/// <param name="aFirst">First step line</param>
		/// <param name="aNext">Next step line</param>
		private void Case2(Step aFirst,Step aNext)
		{
			if((int)myRNumberX1>(int)myRNumberX2&&(int)(myRNumberX1-1)>=0)
			{
				// In falling direction the current line is cut first and then the number is
				// lowered, the reverse of the rising cases.
				Save(ZCorrection(CutPoint1(aFirst,aNext,myRNumberX1)),myStepInsideList);
				myRNumberX1-=1;
			}
			if((int)myRNumberY1<(int)myRNumberY2||myRNumberY1<0)					
			{
				if(myRNumberY1+1<myScanData.ScanSettings.DivY)
				{
					myRNumberY1+=1;
				}
				else
				{
					myRNumberY1=myScanData.ScanSettings.DivY;
				}
				Save(ZCorrection(CutPoint2(aFirst,aNext,myRNumberY1)),myStepInsideList);
			}
		}
		/// <summary>
		/// Angle three.
		/// </summary>
		/// <param name="aFirst">First step line</param>
		/// <param name="aNext">Next step line</param>
		private void Case3(Step aFirst,Step aNext)
		{
			if((int)myRNumberX1>(int)myRNumberX2)
			{
				Save(ZCorrection(CutPoint1(aFirst,aNext,myRNumberX1)),myStepInsideList);
				// At line 0 the number jumps to the end value so the loop in SetInsideCorrection
				// can finish.
				if((int)myRNumberX1==0)
				{
					myRNumberX1=myRNumberX2;
				}
				else if((int)(myRNumberX1-1)>=0)
				{
					myRNumberX1-=1;
				}
			}
			if((int)myRNumberY1>(int)myRNumberY2)
			{
				Save(ZCorrection(CutPoint2(aFirst,aNext,myRNumberY1)),myStepInsideList);
				if((int)myRNumberY1==0)
				{
					myRNumberY1=myRNumberY2;
					return;
				}
				else if((int)(myRNumberY1-1)>=0)
				{
					myRNumberY1-=1;
				}
			}
		}
		/// <summary>
		/// Angle four.
		/// </summary>
		/// <param name="aFirst">First step line</param>
		/// <param name="aNext">Next step line</param>
		private void Case4(Step aFirst,Step aNext)
		{
			if((int)myRNumberX1<(int)myRNumberX2||myRNumberX1<0)
			{
				if(myRNumberX1+1<myScanData.ScanSettings.DivX)
				{
					myRNumberX1+=1;
				}
				else
				{
					myRNumberX1=myScanData.ScanSettings.DivX;
				}
				Save(ZCorrection(CutPoint1(aFirst,aNext,myRNumberX1)),myStepInsideList);
			}
			if((int)myRNumberY1>(int)myRNumberY2&&(int)(myRNumberY1-1)>=0)
			{
				Save(ZCorrection(CutPoint2(aFirst,aNext,myRNumberY1)),myStepInsideList);
				myRNumberY1-=1;
			}
		}
		/// <summary>
		/// Set cut point in x raster line.
		/// </summary>
		/// <param name="aFirst">First step line</param>
		/// <param name="aNext">Next step line.</param>
		/// <param name="aRNumberX1">Raster number</param>
		/// <returns>ZDatta class with step command.</returns>
		private ZData CutPoint1(Step aFirst,Step aNext,double aRNumberX1)
		{
			double hX=myScanData.ScanSettings.BorderX+(int)aRNumberX1*myRSize.X;
			// The y value on the segment's line at grid line x, from the slope: y = m·(x − x1) +
			// y1.
			double hY=myInclination*(hX-aFirst.X)+aFirst.Y;
			ZData hZData=new ZData();
			hZData.RNumberX=aRNumberX1;
			hZData.RNumberY=(hY-myScanData.ScanSettings.BorderY)/myRSize.Y;
			hZData.RLengthX=0;
			// Offset of the cut point inside its cell in y; in x it lies on a grid line, so that
			// offset is 0.
			hZData.RLengthY=hY-myScanData.ScanSettings.BorderY-(int)hZData.RNumberY*myRSize.Y;
			hZData.Step=(Step)aNext.Clone();
			hZData.Step.X=(float)hX;
			hZData.Step.Y=(float)hY;
			return hZData;
		}
		/// <summary>
		/// Set cut point in y raster line.
		/// </summary>
		/// <param name="aFirst">First step line</param>
		/// <param name="aNext">Next step line.</param>
		/// <param name="aRNumberY1">Raster number</param>
		/// <returns>ZDatta class with step command.</returns>
		private ZData CutPoint2(Step aFirst,Step aNext,double aRNumberY1)
		{
			double hX;
			double hY=myScanData.ScanSettings.BorderY+(int)aRNumberY1*myRSize.Y;
			// Slope 0 also stands for vertical segments (see SetVectorInclination), so x is kept
			// at the start x.
			if(myInclination==0)
			{
				hX=aFirst.X;
			}
			else
			{
				// Solves y = m·(x − x1) + y1 for x at grid line y.
				hX=(hY-aFirst.Y+myInclination*aFirst.X)/myInclination;
			}
			ZData hZData=new ZData();
			hZData.RNumberX=(hX-myScanData.ScanSettings.BorderX)/myRSize.X;
			hZData.RNumberY=aRNumberY1;
			hZData.RLengthY=0;
			hZData.RLengthX=hX-myScanData.ScanSettings.BorderX-(int)hZData.RNumberX*myRSize.X;
			hZData.Step=(Step)aNext.Clone();
			hZData.Step.X=(float)hX;
			hZData.Step.Y=(float)hY;
			return hZData;
		}
		/// <summary>
		/// Save command to outfile.
		/// </summary>
		/// <param name="aNext">Next step line.</param>
		/// <param name="aStepList">Arry for adding.</param>
		private void Save(Step aNext,ArrayList aStepList)
		{
			Step aStep=(Step)aNext.Clone();
			aStep.X+=myZero.X;
			aStep.Y+=myZero.Y;
			aStep.X=(float)Math.Round(aStep.X,3);
			aStep.Y=(float)Math.Round(aStep.Y,3);
			// Only points whose x lies between the segment's two end x values are kept; X is
			// compared in the shifted system, before the shift back.
			if((aNext.X>=myFirst.X&&aNext.X<=myNext.X)||(aNext.X<=myFirst.X&&aNext.X>=myNext.X))
			{
				aStepList.Add(aStep);
			}
		}
		/// <summary>
		/// Filtering of steplist
		/// </summary>
		private void Filtering()
		{
			for(int i=1;i<myStepResultList.Count;i++)
			{
				Step hStepA=(Step)myStepResultList[i];
				Step hStepB=(Step)myStepResultList[i-1];
				// Removes only a step that equals its direct neighbour in position, height, speed
				// and outputs.
				if(hStepB.X==hStepA.X&&hStepB.Y==hStepA.Y&&hStepB.Z==hStepA.Z&&hStepB.Speed==hStepA.Speed&&hStepB.OutBytes==hStepA.OutBytes)
				{
					myStepResultList.RemoveAt(i);
					i--;
				}
			}
		}
		/// <summary>
		/// Set all ranges of raster number.
		/// </summary>
		/// <param name="aFirst">First step line</param>
		/// <param name="aNext">Next step line.</param>
		private void SetRasterNumber(Step aFirst,Step aNext)
		{
			// Fractional cell index, e.g. X 25, border 5, cell size 10 gives 2.0; the whole part
			// picks the cell, the rest is the offset.
			myRNumberX1=(aFirst.X-myScanData.ScanSettings.BorderX)/myRSize.X;
			myRNumberY1=(aFirst.Y-myScanData.ScanSettings.BorderY)/myRSize.Y;
			myRNumberX2=(aNext.X-myScanData.ScanSettings.BorderX)/myRSize.X;
			myRNumberY2=(aNext.Y-myScanData.ScanSettings.BorderY)/myRSize.Y;
		}
		/// <summary>
		/// Calculate raster data.
		/// </summary>
		private void CalculateStepSize()
		{
			// Cell size is the scanned width without both borders split into DivX cells, e.g. (110
			// − 2·5)/10 = 10.
			myRSize.X=(myScanData.ScanSettings.AreaX-2*myScanData.ScanSettings.BorderX)/myScanData.ScanSettings.DivX;
			myRSize.Y=(myScanData.ScanSettings.AreaY-2*myScanData.ScanSettings.BorderY)/myScanData.ScanSettings.DivY;
		}
		/// <summary>
		/// Calculate vector inclinaton.
		/// </summary>
		/// <param name="aFirst">First step line</param>
		/// <param name="aNext">Next step line.</param>
		private void SetVectorInclination(Step aFirst,Step aNext)
		{
			double hLx=aNext.X-aFirst.X;
			double hLy=aNext.Y-aFirst.Y;
			// Axis-parallel segments get slope 0 rather than a division by zero.
			if(hLx==0||hLy==0)
			{
				myInclination=0;
				return;
			}
			myInclination=(aNext.Y-aFirst.Y)/(aNext.X-aFirst.X);
		}
		/// <summary>
		/// Calculate vecor length in raster in x.
		/// </summary>
		/// <param name="aFirst">First step line</param>
		/// <param name="aNext">Next step line.</param>
		private void SetVectorLength(Step aFirst,Step aNext)
		{
			myVLengthX1=(myRNumberX1-(int)myRNumberX1)*myRSize.X;
			myVLengthY1=(myRNumberY1-(int)myRNumberY1)*myRSize.Y;
			myVLengthX2=(myRNumberX2-(int)myRNumberX2)*myRSize.X;
			myVLengthY2=(myRNumberY2-(int)myRNumberY2)*myRSize.Y;
		}
		/// <summary>
		/// Correction z value step
		/// </summary>
		/// <param name="aZData">Step with raster data.</param>
		/// <returns>Corrected step.</returns>
		private Step ZCorrection(ZData aZData)
		{
			return ZCorrection(aZData.Step,aZData.RLengthX,aZData.RLengthY,aZData.RNumberX,aZData.RNumberY);
		}
		/// <summary>
		/// Correction z value step
		/// </summary>
		/// <param name="aStep">Step to correct.</param>
		/// <param name="aRLengthX">Length in raster in x.</param>
		/// <param name="aRLengthY">Length in raster in y.</param>
		/// <param name="aRNumberX">Raster number in x.</param>
		/// <param name="aRNumberY">Raster number in y.</param>
		/// <returns>Corrected step.</returns>
		private Step ZCorrection(Step aStep,double aRLengthX,double aRLengthY,double aRNumberX,double aRNumberY)
		{
			if(aStep.X==0&&aStep.Y==0)
			{
				return aStep;
			}
			bool hEndX=false;
			// A point on the last grid line uses the cell before it, with the hEndX or hEndY flag
			// choosing the far corner.
			if(aRNumberX>=myScanData.ScanSettings.DivX)
			{
				aRNumberX--;
				hEndX=true;
			}
			bool hEndY=false;
			if(aRNumberY>=myScanData.ScanSettings.DivY)
			{
				aRNumberY--;
				hEndY=true;
			}
			// Row-major index; each row holds DivX+1 points, e.g. DivX 10, cell (3,2) gives 2·11+3
			// = 25.
			int hNumberA=((int)aRNumberY)*(myScanData.ScanSettings.DivX+1)+(int)aRNumberX;
			if(hNumberA<0)
			{
				hNumberA=0;
			}
			int hNumberB=hNumberA+1;
			int hNumberC=hNumberA+myScanData.ScanSettings.DivX+1;
			// At the grid's end the neighbour falls back to point A, so the gradient in that
			// direction is 0.
			if(myScanData.ScanList.Count<=hNumberB)
			{
				hNumberB=hNumberA;
			}
			if(myScanData.ScanList.Count<=hNumberC)
			{
				hNumberC=hNumberA;
			}
			Step aStepResult=(Step)aStep.Clone();
			try
			{
				if(myScanData.ScanList.Count<=hNumberA||myScanData.ScanList.Count<=hNumberB||myScanData.ScanList.Count<=hNumberC)
				{
					return aStepResult;
				}
				double hA=((ScanPoint)myScanData.ScanList[hNumberA]).Z;
				double hB=((ScanPoint)myScanData.ScanList[hNumberB]).Z;
				double hC=((ScanPoint)myScanData.ScanList[hNumberC]).Z;
				// Height falls per unit length across the cell, from corner A to its x and y
				// neighbours.
				double hGx=(hA-hB)/myRSize.X;
				double hGy=(hA-hC)/myRSize.Y;
				double hZ;
				if(hEndX&&!hEndY)
				{
					hZ=(hB-hGx*aRLengthX-hGy*aRLengthY);
				}
				else if(!hEndX&&hEndY)
				{
					hZ=(hC-hGx*aRLengthX-hGy*aRLengthY);
				} 
				else if(hEndX&&hEndY)
				{
					hZ=(((ScanPoint)myScanData.ScanList[myScanData.ScanList.Count-1]).Z-hGx*aRLengthX-hGy*aRLengthY);
				}
				else
				{
					hZ=(hA-hGx*aRLengthX-hGy*aRLengthY);
				}
				// Shifts Z by the surface height at the point relative to the first scan point,
				// plus the border times the start gradient.
				aStepResult.Z-=(float)(((ScanPoint)myScanData.ScanList[0]).Z-hZ+myScanData.ScanSettings.BorderX*myStartMx+myScanData.ScanSettings.BorderY*myStartMy);
			}
			catch(Exception err)
			{
				throw err;
			}
			return aStepResult;
		}
		/// <summary>
		/// Set all start values of corrqection.
		/// </summary>
		private void SetStartMxy()
		{
			// Gradients from the first grid point to its x neighbour and to the point one row on;
			// the grid needs at least DivX+2 points.
			int hIndex=myScanData.ScanSettings.DivX+1;
			double hZ0=((ScanPoint)myScanData.ScanList[0]).Z;
			double hZX=((ScanPoint)myScanData.ScanList[1]).Z;
			double hZY=((ScanPoint)myScanData.ScanList[hIndex]).Z;
			myStartMx=(hZ0-hZX)/myRSize.X;
			myStartMy=(hZ0-hZY)/myRSize.Y;
		}
	}
}
