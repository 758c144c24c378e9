/*
 * Runs the application's open and save dialogs and hands the chosen file to a FileReader or
 * FileWriter. The constructor builds the reader once from the document's file-type settings and
 * the CNC editor's tools. Its OpenFilter is the open filter unless Filter is set. Open and OpenEx
 * preselect the filter entry of the last used file type and send .bmp and .jpg images to
 * PhotoVecFileSelected. Other files open through the reader, and the reader's file type is stored
 * as the last one. The two Save overloads write GRF4 data, or the milling polygons as Hpgl or DIN
 * 66025.
 */
using System;
using System.Windows.Forms;
using De.Selmerex.Utility.File;
using De.Selmerex.Grf4;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.CncGraF.Document
{
	public class FileChoice
	{
		#region Membervariablen
		
		private	FileReader	myFileReader;
		
		/// <summary>
		/// Created with the object and shared by both Save overloads.
		/// </summary>
		private FileWriter	myFileWriter		= new FileWriter();
		private CncGraFApp myParent;
		/// <summary>
		/// Used only when it names an existing directory; otherwise the dialog picks its own
		/// starting folder.
		/// </summary>
		private string myInitialDirectory		= "";
		/// <summary>
		/// Empty means the reader's own OpenFilter is used.
		/// </summary>
		private string myFilter				= "";

		#endregion

		#region Konstruktor...

		/// <summary>
		/// The reader gets the path cnc.$$$ in the document's current directory, and the two flags
		/// are passed to it unchanged.
		/// </summary>
		public FileChoice( CncGraFApp aParent, bool aAddGRF, bool aAddPhotoVec ) 
		{
			myParent		= aParent;
			
			// Create the Reader
			myFileReader	= new FileReader( aParent.Document, myParent.Document.Settings.FileType, myParent.CNCEditor.GetVectors().Tools, myParent.Document.CurrentDirectory + "\\cnc.$$$", aAddGRF, aAddPhotoVec, true );
		}
		
		/// <summary>
		/// Same as the other constructor, but also passes the given Dimension to the reader.
		/// </summary>
		public FileChoice(  CncGraFApp aParent, Dimension aDimension, bool aAddGRF, bool aAddPhotoVec ) 
		{
			myParent		= aParent;

			// Create the Reader
			myFileReader	= new FileReader( aParent.Document, myParent.Document.Settings.FileType, myParent.CNCEditor.GetVectors().Tools, myParent.Document.CurrentDirectory + "\\cnc.$$$", aDimension, aAddGRF, aAddPhotoVec, true );
		}

		#endregion

		#region Methoden

		/// <summary>
		/// Returns true only when the reader opened the file. Cancelling the dialog or choosing a
		/// loadable image returns false, and a FileException from the reader is rethrown to the
		/// caller.
		/// </summary>
		public bool OpenEx( string aCaption )
		{
			bool									TRet			= false;
			Dialog.File.FormOpenFileDialog t_OpenFileDlg	= new De.Selmerex.CncGraF.Dialog.File.FormOpenFileDialog();

			// Same steps as Open, but through the application's own dialog form, which must
			// receive the document first.
			t_OpenFileDlg.SetDocument( myParent.Document );

			if( System.IO.Directory.Exists( myInitialDirectory ) )
			{
				t_OpenFileDlg.OpenDialog.InitialDirectory	= myInitialDirectory;
			}
			
			t_OpenFileDlg.OpenDialog.AddExtension		= true;
			t_OpenFileDlg.OpenDialog.Multiselect			= false;
			t_OpenFileDlg.OpenDialog.FileName				= "";

			// read File only from Reader?
			if( myFilter.Length == 0 )
			{
				t_OpenFileDlg.OpenDialog.Filter					= myFileReader.OpenFilter;
			}
			else
			{
				t_OpenFileDlg.OpenDialog.Filter = myFilter;

			}
			t_OpenFileDlg.OpenDialog.CheckFileExists		= true;
			t_OpenFileDlg.OpenDialog.CheckPathExists		= true;			
			// Must run after Filter is assigned, because the index is looked up in that filter
			// string.
			t_OpenFileDlg.OpenDialog.FilterIndex			= GetFileFilterIndex( t_OpenFileDlg.OpenDialog.Filter );

			DialogResult	t_DlgRes							= t_OpenFileDlg.ShowDialog( myParent );

			if( t_DlgRes == DialogResult.OK )
			{
				// The extension comes from the chosen filter entry, not from the file name, and
				// tells the reader which format to use.
				string												t_Ext						= Expansion.GetExt( t_OpenFileDlg.OpenDialog.Filter, t_OpenFileDlg.OpenDialog.FilterIndex );

				// Path.GetExtension("*.bmp") yields ".bmp", and the file name is lowercased first,
				// so PHOTO.JPG also matches.
				try
				{
					// a Picture ?
					if( t_OpenFileDlg.OpenDialog.FileName.ToLower().EndsWith( System.IO.Path.GetExtension("*.bmp") ) || t_OpenFileDlg.OpenDialog.FileName.ToLower().EndsWith( System.IO.Path.GetExtension("*.jpg") ) )
					{
						// Loading the image proves it can be read. If loading throws, the empty
						// catch lets the file fall through to the reader.
						try 
						{
							// picture must open
							System.Windows.Forms.PictureBox t_Picture = new PictureBox();
							t_Picture.Image = System.Drawing.Image.FromFile( t_OpenFileDlg.OpenDialog.FileName );
							t_Picture.Dispose();

							// The image goes to PhotoVecFileSelected instead of the reader, so no
							// document is opened and false is returned.
							myParent.PhotoVecFileSelected( t_OpenFileDlg.OpenDialog.FileName );

							return false;
						}
						catch{}
					}

					myFileReader.Open( myParent, myParent.Document.GetHelpSettings( "Options.htm" ), t_OpenFileDlg.OpenDialog.FileName, t_Ext, aCaption );

					// After a successful open, the reader's file type is stored as the last type,
					// which GetFileFilterIndex uses to preselect the filter in the next dialog.
					TRet	= true;

					// save the Format
					myParent.Document.Settings.FileType.LastFileType	= myFileReader.FileType;

				}
				catch( FileException t_Ex )
				{
					throw t_Ex;
				}
			}
			
			t_OpenFileDlg.Dispose();

			return TRet;
		}

		/// <summary>
		/// Same flow as OpenEx, but with a plain OpenFileDialog.
		/// </summary>
		public bool Open( string aCaption )
		{
			bool											TRet			= false;
			System.Windows.Forms.OpenFileDialog t_OpenFileDlg	= new OpenFileDialog();

			if( System.IO.Directory.Exists( myInitialDirectory ) )
			{
				t_OpenFileDlg.InitialDirectory	= myInitialDirectory;
			}
			
			t_OpenFileDlg.AddExtension		= true;
			t_OpenFileDlg.Multiselect			= false;
			t_OpenFileDlg.FileName				= "";

			// read File only from Reader?
			if( myFilter.Length == 0 )
			{
				t_OpenFileDlg.Filter					= myFileReader.OpenFilter;
			}
			else
			{
				t_OpenFileDlg.Filter = myFilter;

			}
			
			t_OpenFileDlg.CheckFileExists		= true;
			t_OpenFileDlg.CheckPathExists		= true;			
			t_OpenFileDlg.FilterIndex			= GetFileFilterIndex( t_OpenFileDlg.Filter );

			DialogResult	t_DlgRes							= t_OpenFileDlg.ShowDialog( myParent );

			if( t_DlgRes == DialogResult.OK )
			{
				string												t_Ext						= Expansion.GetExt( t_OpenFileDlg.Filter, t_OpenFileDlg.FilterIndex );

				try
				{
					// a Picture ?
					if( t_OpenFileDlg.FileName.ToLower().EndsWith( System.IO.Path.GetExtension("*.bmp") ) || t_OpenFileDlg.FileName.ToLower().EndsWith( System.IO.Path.GetExtension("*.jpg") ) )
					{
						try 
						{
							// picture must open
							PictureBox t_Picture = new PictureBox();
							t_Picture.Image = System.Drawing.Image.FromFile( t_OpenFileDlg.FileName );
							t_Picture.Dispose();

							myParent.PhotoVecFileSelected( t_OpenFileDlg.FileName );

							return false;
						}
						catch{}
					}

					myFileReader.Open( myParent, myParent.Document.GetHelpSettings( "Options.htm" ), t_OpenFileDlg.FileName, t_Ext, aCaption );

					TRet	= true;

					// save the Format
					myParent.Document.Settings.FileType.LastFileType	= myFileReader.FileType;

				}
				catch( FileException t_Ex )
				{
					throw t_Ex;
				}
			}
			
			t_OpenFileDlg.Dispose();

			return TRet;
		}

		/// <summary>
		/// Maps the last used file type to a 1-based FilterIndex. The filter string alternates
		/// description and pattern, so a match at split position k gives k / 2 + k % 2. For "Hpgl
		/// (*.plt)|*.plt|DIN 66025 (*.nc)|*.nc" and a last type that "*.nc" starts with, k = 3
		/// gives 1 + 1 = 2, the DIN entry.
		/// </summary>
		private int GetFileFilterIndex(	string aFilterList )
		{
			int		TRet	= 1;
			bool	t_OK	= false;

				// Falls back to the first entry when remembering is switched off or no type has
				// been stored yet.
				if( !myParent.Document.Settings.FileType.SetLastFileType || myParent.Document.Settings.FileType.LastFileType.Length == 0)
				{
					return TRet;
				}

				// has our Type last used	
				int						t_Index				= 0;
				// Splits into at most 100 parts; anything past the 99th separator stays in the
				// last part.
				string[]			t_Filter			= aFilterList.Split( new char[]{ '|' }, 100 );
				
				foreach( string t_FilterStr in t_Filter )
				{
					// only, iff starts with the filter type
					if( (t_FilterStr).IndexOf( myParent.Document.Settings.FileType.LastFileType ) == 0 )
					{
						TRet	= t_Index / 2 + t_Index % 2;
						t_OK	= true;
						break;
					}

					t_Index++;
				}

				// No segment starts with the stored type, so the first entry is used.
				if( !t_OK )
				{
					TRet	= 1;
				}

			return TRet;
		}

		/// <summary>
		/// Offers only the GRF4 format, preset with the document's file name without its extension.
		/// The writer's result is returned when the first filter entry is selected, which is the
		/// only entry here.
		/// </summary>
		public bool Save( string aCaption, Grf4Data aData )
		{
			bool									TRet			= false;
			System.Windows.Forms.SaveFileDialog t_SaveFileDlg	= new SaveFileDialog();
	
			// Directory
			if( System.IO.Directory.Exists( myInitialDirectory ) )
			{
				t_SaveFileDlg.InitialDirectory	= myInitialDirectory;
			}

			// Filename preset
			if( myParent.Document.FullPath.Length > 0 )
			{
				t_SaveFileDlg.FileName	= System.IO.Path.GetFileNameWithoutExtension( myParent.Document.FullPath );
			}
			else
			{
				t_SaveFileDlg.FileName	= "";
			}

			// get the filter for grf4
			Grf4Reader	t_Grf4Reader		= new Grf4Reader();
			// Builds the filter in the form "Name (pattern)|pattern" from a new Grf4Reader.
			t_SaveFileDlg.Filter			= t_Grf4Reader.Name + " (" + t_Grf4Reader.FileType + ")" + "|" + t_Grf4Reader.FileType ;
			t_SaveFileDlg.CheckPathExists	= true;
			t_SaveFileDlg.AddExtension		= true;
			
			DialogResult	t_DlgRes		= t_SaveFileDlg.ShowDialog( myParent );

			if( t_DlgRes == DialogResult.OK )
			{
				try
				{
					TRet	= myFileWriter.Save( myParent, t_SaveFileDlg.FileName, aCaption, aData );
				}
				catch( FileException t_Ex )
				{
					throw t_Ex;
				}
			}
			
			t_SaveFileDlg.Dispose();

			if( t_SaveFileDlg.FilterIndex == 1 )
			{
				return TRet;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Writes the milling polygons from the radius editor. The return value is the writer's
		/// result only when the Hpgl entry is selected, and false for any other entry.
		/// </summary>
		public bool Save( string aCaption )
		{
			bool									TRet			= false;
			System.Windows.Forms.SaveFileDialog t_SaveFileDlg	= new SaveFileDialog();
	
			// Directory
			if( System.IO.Directory.Exists( myInitialDirectory ) )
			{
				t_SaveFileDlg.InitialDirectory	= myInitialDirectory;
			}

			// Filename preset
			if( myParent.Document.FullPath.Length > 0 )
			{
				t_SaveFileDlg.FileName	= System.IO.Path.GetFileNameWithoutExtension( myParent.Document.FullPath );
			}
			else
			{
				t_SaveFileDlg.FileName	= "";
			}

			t_SaveFileDlg.Filter			= "Hpgl (*.plt)|*.plt|DIN 66025 (*.nc)|*.nc";
			t_SaveFileDlg.CheckPathExists	= true;
			t_SaveFileDlg.AddExtension		= true;
			
			PolygonList	t_Polygons							= myParent.Document.CncEditor.Edit.Radius.GetMillPolygonList();
			// Polygons whose dimension is not Level2D preselect the DIN 66025 entry (index 2);
			// otherwise Hpgl, the first entry, stays selected.
			if( t_Polygons.GetDimension() != Dimension.Level2D )
			{
				t_SaveFileDlg.FilterIndex	= 2;
			}

			

			DialogResult	t_DlgRes		= t_SaveFileDlg.ShowDialog( myParent );

			if( t_DlgRes == DialogResult.OK )
			{
				try
				{
					// The writer receives FilterIndex + 1, so Hpgl (1) is passed as 2 and DIN
					// 66025 (2) as 3.
					TRet	= myFileWriter.Save( myParent, t_SaveFileDlg.FileName, aCaption, t_Polygons, t_SaveFileDlg.FilterIndex + 1 );
				}
				catch( FileException t_Ex )
				{
					throw t_Ex;
				}
			}
			
			t_SaveFileDlg.Dispose();

			if( t_SaveFileDlg.FilterIndex == 1 )
			{
				return TRet;
			}
			else
			{
				return false;
			}
		}
		
		#endregion

		#region Properties

		public string InitialDirectory
		{
			get{ return myInitialDirectory; }
			set{ myInitialDirectory	= value; }
		}
		
		public string Filter
		{
			get{ return myFilter; }
			set{ myFilter	= value; }
		}

		public FileReader FileReader
		{
			get{ return myFileReader; }
		}

		public FileWriter FileWriter
		{
			get{ return myFileWriter; }
		}

		#endregion
	}
}
