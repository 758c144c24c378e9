/*
 * Builds one direction byte for the X, Y, Z or A axis, or for X and Y together, picking fixed
 * values from the requested direction and the axis inversion flags. Callers then adjust step-mode
 * bits through ControlByte helpers. Each direction setter overwrites the whole byte, so step-mode
 * calls must follow it. Direction reads zero until a setter runs.
 */
using De.Selmerex.SMC4D;
using De.Selmerex.SMC4D.Basics;

namespace De.Selmerex.SMC4D.Internal.Base
{
	/// <summary>
	/// Summary description for DirectionByte.
	/// </summary>
	public class DirectionByte
	{
		private byte myDirection;

		public DirectionByte()
		{			
		}

		public byte Direction
		{
			get { return myDirection;}
		}
        
		/// <summary>
		/// The four blocks cover every sign combination, so the byte is always assigned. The result
		/// is 16, plus 1 when X is effectively minus, plus 2 when Y is effectively plus; an
		/// inversion flag flips its axis's effective sign. Example: X plus and Y plus with no
		/// inversion give 18, inverting Y gives 16, and inverting X as well gives 17.
		/// </summary>
		public void SetXYDirection(bool aXPlus, bool aYPlus, bool aXAxisInvert, bool aYAxisInvert)
		{

			if(aXPlus)
			{
				if(aYPlus)
				{ 
					if(aXAxisInvert)
					{
						myDirection = 19;
						if(aYAxisInvert) myDirection = 17;
					}
					else
					{
						myDirection = 18;
						if(aYAxisInvert) myDirection = 16;
					}						
                    return;				
                }            
			}

			if(!aXPlus)
			{
				if(!aYPlus)
				{
					if(aXAxisInvert)
					{
						myDirection = 16;
						if(aYAxisInvert) myDirection = 18;
					}
					else
					{
						myDirection = 17;
						if(aYAxisInvert) myDirection = 19;
					}					
                    return;				
                }            
			}

			if(aXPlus)
			{
				if(!aYPlus)
				{
					if(aXAxisInvert)
					{
						myDirection = 17;
						if(aYAxisInvert) myDirection = 19;
					}
					else
					{
						myDirection = 16;
						if(aYAxisInvert) myDirection = 18;
					}						
                    return;				
                }            
			}

			if(!aXPlus)
			{
				if(aYPlus)
				{
					if(aXAxisInvert)
					{
						myDirection = 18;
						if(aYAxisInvert) myDirection = 16;
					}
					else
					{
						myDirection = 19;
						if(aYAxisInvert) myDirection = 17;
					}						
                    return;				
                }            
			}
            
		}

		/// <summary>
		/// Follows the X convention of SetXYDirection: 16 for plus and 17 for minus, swapped when
		/// the axis is inverted.
		/// </summary>
		public void SetXDirection(bool aPlus, bool aXAxisInvert)
		{
			
			if(aXAxisInvert)
			{
				if(aPlus) myDirection = 17;
				else myDirection = 16;
			}
			else
			{		
				if(aPlus) myDirection = 16;
				else myDirection = 17;
			}
		}
        
		public void SetYDirection(bool aPlus, bool aYAxisInvert)
		{
			if(aYAxisInvert)
			{
				if(aPlus) myDirection = 48;
				else myDirection = 50;
			}
			else
			{		
				if(aPlus) myDirection = 50;
				else myDirection = 48;
			}
		}

		public void SetZDirection(bool aPlus, bool aZAxisInvert)
		{
			if(aZAxisInvert)
			{
				if(aPlus) myDirection = 80;
				else myDirection = 84;
			}
			else
			{		
				if(aPlus) myDirection = 84;
				else myDirection = 80;
			}
		}
        
		public void SetADirection(bool aPlus, bool aAAxisInvert)
		{
			if(aAAxisInvert)
			{
				if(aPlus) myDirection = 112;
				else myDirection = 240;
			}
			else
			{		
				if(aPlus) myDirection = 240;
				else myDirection = 112;
			}
		}
		
		public void SetSingleStep()
		{			
			myDirection = ControlByte.Reset(16, ControlByte.Or(8, myDirection));
		}
		
		public void SetMultipleStep()
		{
			myDirection = ControlByte.Reset(8, myDirection);
		}
		
		/// <summary>
		/// True only when applying the SetSingleStep transform again leaves the byte unchanged.
		/// </summary>
		public bool IsSingleStep()
		{			
			byte b = ControlByte.Reset(16, ControlByte.Or(8, myDirection));
			if(b != myDirection) return false;
			else return true;
		}
	}
}
