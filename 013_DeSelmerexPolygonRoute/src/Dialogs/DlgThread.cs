/*
 * Lets the user edit a list of named thread parameter sets. The dialog lists the names from a
 * ThreadListSettings, copies a selected entry's values into its text fields, and builds new
 * entries by parsing those fields back into a ThreadSettings. Add, delete and selection all use
 * the list box index directly on the settings list, so the two must stay index-aligned. The Set
 * button only raises OnSetThreadEventHandler, with no arguments. A 50 ms timer enables Add, Set
 * and Delete from the field contents and the selection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace De.Selmerex.PolygonRoute.Dialogs
{
    public partial class DlgThread : Form
    {
        ThreadListSettings myThreadListSettings = null;

        /// <summary>
        /// The settings object is stored before InitializeComponent and InitThreadList so the list
        /// box can be filled from it. Its List must be empty or populated, not null.
        /// </summary>
        public DlgThread(ThreadListSettings aThreadListSettings)
        {
            myThreadListSettings = aThreadListSettings;
            InitializeComponent();
            InitThreadList();
        }

        /// <summary>
        /// Returns the raw text of the name field. The numeric properties below are also raw
        /// strings and are parsed only in ThreadSettings.UpdateFrom.
        /// </summary>
        public string ThreadName
        {
            get { return textBoxExName.Text; }
            set { textBoxExName.Text = value; }
        }

        public string SafetyDistance
        {
            get { return textBoxExSafetyDistance.Text; }
            set { textBoxExSafetyDistance.Text = value; }
        }

        public string Depth
        {
            get { return textBoxExDepth.Text; }
            set { textBoxExDepth.Text = value; }
        }

        public string Pitch
        {
            get { return textBoxExPitch.Text; }
            set { textBoxExPitch.Text = value; }
        }

        /// <summary>
        /// Adds only the names, in list order, so list box index i always corresponds to settings
        /// entry i.
        /// </summary>
        private void InitThreadList()
        {
            foreach (ThreadSettings theThreadSettings in myThreadListSettings.List)
            {
                listBoxThreads.Items.Add(theThreadSettings.Name);
            }
        }

        /// <summary>
        /// Parses the fields into a fresh ThreadSettings. On a FormatException, for example a pitch
        /// typed as "abc", the message is shown and neither list changes. On success the entry is
        /// appended to both lists, which keeps their indices aligned.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            ThreadSettings theSettings = new ThreadSettings();
            try
            {
                theSettings.UpdateFrom(this);
            }
            catch (FormatException ex)
            {
                MessageBox.Show(this, ex.Message);
                return;
            }
            myThreadListSettings.List.Add(theSettings);
            listBoxThreads.Items.Add(theSettings.Name);
        }

        /// <summary>
        /// The settings entry is removed first, while SelectedIndex still points at it. Removing
        /// the list box item first can change or clear the selection before the second removal.
        /// </summary>
        private void buttonDel_Click(object sender, EventArgs e)
        {
            if (listBoxThreads.SelectedIndex != -1)
            {
                myThreadListSettings.List.RemoveAt(listBoxThreads.SelectedIndex);
                listBoxThreads.Items.RemoveAt(listBoxThreads.SelectedIndex);
            }
        }

        /// <summary>
        /// Copies the selected entry into the four fields through UpdateTo. The cast requires every
        /// list entry to be a ThreadSettings.
        /// </summary>
        private void listBoxThreads_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxThreads.SelectedIndex != -1)
            {
                ThreadSettings theSettings = (ThreadSettings)myThreadListSettings.List[listBoxThreads.SelectedIndex];
                theSettings.UpdateTo(this);
            }
        }

        public delegate void SetThreadEventHandler();

        SetThreadEventHandler myOnSetThreadEventHandler;
        
        /// <summary>
        /// The Synchronized accessors lock the dialog instance while a handler is combined into or
        /// removed from the private delegate.
        /// </summary>
        public event SetThreadEventHandler OnSetThreadEventHandler
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { myOnSetThreadEventHandler += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { myOnSetThreadEventHandler -= value; }
        }

        /// <summary>
        /// Raises the event with no arguments. With no subscribers, the click does nothing.
        /// </summary>
        private void buttonSet_Click(object sender, EventArgs e)
        {
            if ( myOnSetThreadEventHandler != null )
            {
                myOnSetThreadEventHandler();
            }
        }

        /// <summary>
        /// timer_Tick also sets buttonSet.Enabled from the field contents, so a value set here
        /// lasts only until the next tick.
        /// </summary>
        public void EnableSet(bool aEnable)
        {
            buttonSet.Enabled = aEnable;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs every 50 ms, enabled from start-up in the designer. Add and Set need all four
        /// fields to be non-empty, whatever their content. Delete needs a selected item.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (textBoxExName.Text.Length > 0 && textBoxExSafetyDistance.Text.Length > 0 && textBoxExPitch.Text.Length > 0 && textBoxExDepth.Text.Length > 0)
            {
                buttonAdd.Enabled = true;
                buttonSet.Enabled = true;
            }
            else
            {
                buttonAdd.Enabled = false;
                buttonSet.Enabled = false;
            }
            if (listBoxThreads.SelectedItem == null)
            {
                buttonDel.Enabled = false;
            }
            else
            {
                buttonDel.Enabled = true;
            }
        }
    }

    /// <summary>
    /// Holds one thread's values. The defaults give an entry named M3 with safety distance 1, depth
    /// 10 and pitch 2.
    /// </summary>
    [Serializable]
    public class ThreadSettings
    {
        bool myThreadInside = false;
        string myName = "M3";
        float myDownhillRoad = 5f;
        float mySafetyDistance = 1f;
        float myDepth = 10f;
        float myPitch = 2f;
        
        public ThreadSettings()
        {
        }

        public string Name
        {
            get { return myName; }
            set { myName = value; }
        }

        public bool ThreadInside
        {
            get { return myThreadInside; }
            set { myThreadInside = value; }
        }

        public float DownhillRoad
        {
            get { return myDownhillRoad; }
            set { myDownhillRoad = value; }
        }

        public float SafetyDistance
        {
            get { return mySafetyDistance; }
            set { mySafetyDistance = value; }
        }

        public float Depth
        {
            get { return myDepth; }
            set { myDepth = value; }
        }

        public float Pitch
        {
            get { return myPitch; }
            set { myPitch = value; }
        }

        /// <summary>
        /// Formats the three floats with ToString in the current culture. ThreadInside and
        /// DownhillRoad are not carried to or from the dialog.
        /// </summary>
        public void UpdateTo(DlgThread aDlgInternalThread)
        {
            aDlgInternalThread.ThreadName = myName;
            aDlgInternalThread.SafetyDistance = mySafetyDistance.ToString();
            aDlgInternalThread.Depth = myDepth.ToString();
            aDlgInternalThread.Pitch = myPitch.ToString();
        }

        /// <summary>
        /// float.Parse uses the current culture, which matches UpdateTo's formatting. If a parse
        /// throws, the name and any value parsed before it have already been overwritten.
        /// </summary>
        public void UpdateFrom(DlgThread aDlgInternalThread)
        {
            myName = aDlgInternalThread.ThreadName;
            mySafetyDistance = float.Parse(aDlgInternalThread.SafetyDistance);
            myDepth = float.Parse(aDlgInternalThread.Depth);
            myPitch = float.Parse(aDlgInternalThread.Pitch);
        }
    }
}
