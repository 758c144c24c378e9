/*
 * Watches the folder of a configured text file and, when a .txt file there changes, reads the
 * first line of the configured file into File and sets a flag that a caller polls through
 * FileChanged. Start sets up the watcher only when On is true. The change handler detaches itself
 * before reading and reattaches only if the read throws.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Text;


namespace De.Selmerex.Autoload
{
	#region AutoFileLoad
	[Serializable()]
	public class AutoFileLoadSettings
	{
		private string myAutoTextFile = "c:\\temp\\autofile.txt";
		private string myFileType = "plt";
		private bool myOn;

		public bool On
		{
			get { return myOn; }
			set { myOn = value; }
		}

		public string AutoTextFile
		{
			get { return myAutoTextFile; }
			set { myAutoTextFile = value; }
		}

		public string FileType
		{
			get { return myFileType; }
			set { myFileType = value; }
		}

		public AutoFileLoadSettings()
		{}
	}
	
	public class AutoFileLoad
	{
		#region Member
		private AutoFileLoadSettings myAutoFileLoadSettings;
		private System.IO.FileSystemWatcher myFileSystemWatcher;
		private Object LockThis = new Object();
		private bool myFileChanged;
		private string myFile;
		#endregion
		
		public AutoFileLoad(AutoFileLoadSettings aAutoFileLoadSettings)
		{
            myAutoFileLoadSettings = aAutoFileLoadSettings;
		}

		public void Start()
		{
			if (myAutoFileLoadSettings.On)
			{
				Initialisieren();
			}
		}
		
		
		private void Initialisieren()
		{
		    if (myFileSystemWatcher == null)
                myFileSystemWatcher = new System.IO.FileSystemWatcher();
            
            // The directory part of AutoTextFile is watched, and the filter lets a change to any
            // .txt file there trigger a read of AutoTextFile.
            myFileSystemWatcher.Path = System.IO.Path.GetDirectoryName (myAutoFileLoadSettings.AutoTextFile);
			myFileSystemWatcher.Filter = "*.txt";
			myFileSystemWatcher.Changed +=new FileSystemEventHandler(FileSystemWatcherChanged);
			myFileSystemWatcher.EnableRaisingEvents = true;
		}
		
		private void FileSystemWatcherChanged(object sender, System.IO.FileSystemEventArgs e)
		{
            lock (LockThis)
			{
				myFileSystemWatcher.Changed -=new FileSystemEventHandler(FileSystemWatcherChanged);
				// Pauses 500 ms inside the lock before opening the file.
				Thread.Sleep(500);
				
				try
				{
				    // Only the first line is kept, decoded with the system default encoding.
				    System.IO.StreamReader lStreamReader = new System.IO.StreamReader(myAutoFileLoadSettings.AutoTextFile, System.Text.Encoding.Default);
				    myFile = lStreamReader.ReadLine();
				    myFileChanged = true;
				    lStreamReader.Close();				
				}
				catch (Exception)
				{
					// Reattaching on failure lets the next change retry the read.
					myFileSystemWatcher.Changed +=new FileSystemEventHandler(FileSystemWatcherChanged);
				}
			}
		}
		
		public bool FileChanged
		{
			get
			{
			    // Reading this clears the flag, so each detected change yields true once and then
			    // false.
			    if (myFileChanged)
		        {
					myFileChanged = false;
					return true;
				}
				return false;
			}
		}

		public string File
		{
			get { return myFile;  }
			set { myFile = value; }
		}
	}
	#endregion

}
