// Stand-in for the TD.SandDock layout systems: how the windows of a dock container are grouped.
// A ControlLayoutSystem is one group of windows shown as tabs (one of them selected) with a caption;
// a DocumentLayoutSystem is the tab group of the documents; a SplitLayoutSystem splits the container
// among its groups, across its orientation (Horizontal: groups one above the other).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TD.SandDock
{
    public abstract class LayoutSystemBase
    {
        internal SizeF myWorkingSize;

        protected LayoutSystemBase(SizeF workingSize)
        {
            myWorkingSize = workingSize;
        }
    }

    public class SplitLayoutSystem : LayoutSystemBase
    {
        internal readonly Orientation mySplitMode;
        internal readonly List<LayoutSystemBase> myLayoutSystems = new List<LayoutSystemBase>();

        public SplitLayoutSystem(SizeF workingSize, Orientation splitMode, LayoutSystemBase[] layoutSystems)
            : base(workingSize)
        {
            mySplitMode = splitMode;
            if (layoutSystems != null)
                myLayoutSystems.AddRange(layoutSystems);
        }

        /// <summary>All window groups below this split, in order.</summary>
        internal void CollectGroups(List<ControlLayoutSystem> aList)
        {
            foreach (LayoutSystemBase ls in myLayoutSystems)
            {
                if (ls is ControlLayoutSystem)
                    aList.Add((ControlLayoutSystem)ls);
                else if (ls is SplitLayoutSystem)
                    ((SplitLayoutSystem)ls).CollectGroups(aList);
            }
        }
    }

    public class ControlLayoutSystem : LayoutSystemBase
    {
        internal readonly List<DockControl> myControls = new List<DockControl>();
        internal DockControl mySelected;
        internal bool myCollapsed;
        internal Guid myGuid = Guid.NewGuid();
        internal DockContainer myContainer;

        public ControlLayoutSystem(SizeF workingSize, DockControl[] windows, DockControl selectedControl)
            : base(workingSize)
        {
            if (windows != null)
                foreach (DockControl w in windows)
                    if (w != null && !myControls.Contains(w))
                        myControls.Add(w);
            mySelected = selectedControl != null && myControls.Contains(selectedControl) ? selectedControl
                : (myControls.Count > 0 ? myControls[0] : null);
        }

        internal bool IsEmpty
        {
            get { return myControls.Count == 0; }
        }

        internal void Insert(int aIndex, DockControl aControl)
        {
            if (aControl.myGroup != null && aControl.myGroup != this)
                aControl.myGroup.Remove(aControl);
            if (!myControls.Contains(aControl))
                myControls.Insert(Math.Max(0, Math.Min(aIndex, myControls.Count)), aControl);
            aControl.myGroup = this;
            aControl.myClosed = false;
            if (aControl.myPendingCollapsed)
            {
                myCollapsed = true;
                aControl.myPendingCollapsed = false;
            }
            if (mySelected == null)
                mySelected = aControl;
        }

        internal void Remove(DockControl aControl)
        {
            int index = myControls.IndexOf(aControl);
            if (index < 0)
                return;
            myControls.RemoveAt(index);
            if (aControl.myGroup == this)
                aControl.myGroup = null;
            if (mySelected == aControl)
                mySelected = myControls.Count == 0 ? null : myControls[Math.Min(index, myControls.Count - 1)];
            if (myControls.Count == 0 && myContainer != null)
            {
                DockContainer container = myContainer;
                container.myGroups.Remove(this);
                if (container.Manager != null && container.Manager.myPopped == this)
                    container.Manager.myPopped = null;
            }
        }

        internal void Select(DockControl aControl)
        {
            if (myControls.Contains(aControl))
                mySelected = aControl;
        }

        internal bool Collapsed
        {
            get { return myCollapsed; }
            set
            {
                myCollapsed = value;
                SandDockManager manager = myContainer == null ? null : myContainer.Manager;
                if (manager != null && manager.myPopped == this)
                    manager.myPopped = null;
                if (myContainer != null)
                    myContainer.UpdateState();
            }
        }
    }

    public class DocumentLayoutSystem : ControlLayoutSystem
    {
        public DocumentLayoutSystem(SizeF workingSize, DockControl[] windows, DockControl selectedControl)
            : base(workingSize, windows, selectedControl)
        {
        }
    }
}
