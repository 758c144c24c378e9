using System;
using System.Xml.Serialization;

namespace De.Selmerex.CncGraF.Settings
{
	/// <summary>
	/// Einstellung für OpenGL
	/// </summary>
	[System.Serializable]
	public class View3DSettings
	{
		/// <summary>
		/// True wenn bei GL ein Fehler entstanden ist.
		/// </summary>
		private bool myOpenGLError;

		/// <summary>
		/// Fras 3D-Anzeige an/aus.
		/// </summary>
		private bool myView3D=true;

		/// <summary>
		/// Drehen möglich.
		/// </summary>
		private bool mySelectable=true;

		/// <summary>
		/// Graviergebiet zeigen/nicht zeigen.
		/// </summary>
		private bool myViewAreaNo=true;

		/// <summary>
		/// Anzeige als Papier.
		/// </summary>
		private bool myViewAreaAsPaper=true;

		/// <summary>
		/// Clippingtiefe des Graviergebietsfeldes.
		/// </summary>
		private byte myShadeArea=25;

		/// <summary>
		/// Material des Graviergebietes zeigen.
		/// </summary>
		private bool myViewMaterial=true;

		/// <summary>
		/// Verwaschung des Materials im Hintergrund.
		/// </summary>
		private byte myShadeMaterial=15;

		/// <summary>
		/// Typ des Grundisches
		/// </summary>
		private byte myMillType=0;
		/// <summary>
		/// Typ des Grundesches
		/// </summary>
		public byte MillType
		{
			// Stored as a byte; the other mill dimensions are int.
			get{ return myMillType;}
			set{ myMillType=value;}
		}

		/// <summary>
		/// Schaftlänge
		/// </summary>
		private int myMilllength=5;


		/// <summary>
		/// Diameter des Schaftes
		/// </summary>
		private int myMillWidth=1;

		/// <summary>
		/// Länge der Spitze des Grundesches
		/// </summary>
		private int myApexLength=5;
		/// <summary>
		/// Schaftlänge
		/// </summary>
		public int Milllength
		{
			get{ return myMilllength;}
			set{ myMilllength=value;}
		}

		/// <summary>
		/// Diameter des Schaftes
		/// </summary>
		public int MillWidth
		{
			get{ return myMillWidth;}
			set{ myMillWidth=value;}
		}

		/// <summary>
		/// Länge der Spitze des Grundesches
		/// </summary>
		public int ApexLength
		{
			get{ return myApexLength;}
			set{ myApexLength=value;}
		}
		/// <summary>
		/// Needed for XML serialization, which creates the object and then sets the properties.
		/// </summary>
		public View3DSettings()
		{
		}

		/// <summary>
		/// True wenn bei GL ein Fehler entstanden ist.
		/// </summary>
		[XmlIgnore] 
		public bool OpenGLError
		{
			// Marked XmlIgnore, so an error state is never written to or restored from the
			// settings file and starts false each run.
			get
			{
				return myOpenGLError;
			}
			set
			{
				myOpenGLError=value;
			}
		}

		
		/// <summary>
		/// Fras 3D-Anzeige an/aus.
		/// </summary>
		public bool View3D
		{
			// All other properties are serialized with their field defaults: view on, rotation on,
			// area shown as paper, area shade 25, material shade 15.
			get
			{
				return myView3D;
			}
			set
			{
				myView3D=value;
			}
		}

		/// <summary>
		/// Drehen möglich.
		/// </summary>
		public bool Selectable
		{
			get
			{
				return mySelectable;
			}
			set
			{
				mySelectable=value;
			}
		}

		/// <summary>
		/// Graviergebiet zeigen/nicht zeigen.
		/// </summary>
		public bool ViewAreaNo
		{
			get
			{
				return myViewAreaNo;
			}
			set
			{
				myViewAreaNo=value;
			}
		}

		/// <summary>
		/// Anzeige als Papier.
		/// </summary>
		public bool ViewAreaAsPaper
		{
			get
			{
				return myViewAreaAsPaper;
			}
			set
			{
				myViewAreaAsPaper=value;
			}
		}

		/// <summary>
		/// Clippingtiefe des Graviergebietsfeldes.
		/// </summary>
		public byte ShadeArea
		{
			// A byte limits the clipping depth to 0..255.
			get
			{
				return myShadeArea;
			}
			set
			{
				myShadeArea=value;
			}
		}

		/// <summary>
		/// Material des Graviergebietes zeigen.
		/// </summary>
		public bool ViewMaterial
		{
			get
			{
				return myViewMaterial;
			}
			set
			{
				myViewMaterial=value;
			}
		}

		/// <summary>
		/// Verwaschung des Materials im Hintergrund.
		/// </summary>
		public byte ShadeMaterial
		{
			// A byte limits the material shading to 0..255.
			get
			{
				return myShadeMaterial;
			}
			set
			{
				myShadeMaterial=value;
			}
		}
	}
}
