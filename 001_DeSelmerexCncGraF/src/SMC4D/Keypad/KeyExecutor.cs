/*
 * Maps keypad key presses to machine functions. The constructor builds an ordered list of
 * I_KeyExecute handlers, each bound to one or more function indices, plus a terminate list for key
 * releases. Execute resolves the key and modifiers to an index through the document's KeyManager.
 * While no job runs, it starts the first matching handler, or a macro when the configured function
 * is 100. While a job runs, indices 1 and 2 abort or pause it instead. The Enable flag and the
 * keypad ON setting choose the keypad icon in the status strip.
 */
using System;
using System.Collections;

using De.Selmerex.CncGraF.Document;
using De.Selmerex.CncGraF.SMC4D.Keypad.Functions;
using De.Selmerex.CncGraF.SMC4D.Positions;
using De.Selmerex.CncGraF.Creator;
using De.Selmerex.CncGraF.Creator.Move;

namespace De.Selmerex.CncGraF.SMC4D.Keypad
{
    public class KeyExecutor
    {
        #region Members and Constructor

        private CncGraFDoc myDocument;
        private CncGraFApp myParent;
        private KeyMove myKeyMove;
        private KeySpeedMove myKeySpeedMove;

        /// <summary>
        /// Checked in order on key press; Do stops at the first handler whose IsIndex matches, so
        /// this order decides the winner if indices overlap.
        /// </summary>
        private ArrayList myExecuteList = new System.Collections.ArrayList();
        /// <summary>
        /// Handlers told about key release; Init adds only the KeyMove instance.
        /// </summary>
        private ArrayList myTerminateList = new System.Collections.ArrayList();
        /// <summary>
        /// Reset at the start of each Execute call; set when a handler, a macro or one of the
        /// ExecuteJob/ExecuteReference methods ran.
        /// </summary>
        private bool myIsExecuted;
        private bool myEnable = true;

        public KeyExecutor(CncGraFApp aParent)
        {
            myParent = aParent;
            myDocument = myParent.Document;

            Init();
            InitToolStrip();
        }

        private void Init()
        {
            // Positions 0 and 1 are relied on: ExecuteReference casts element 0 to KeyReference
            // and ExecuteJob casts element 1 to StartJob. Inserting anything before them breaks
            // those casts.
            myExecuteList.Add(new KeyReference(myParent,0));
            myExecuteList.Add(new StartJob(myParent,14));

            // One KeyMove serves twelve indices; Do passes it the pressed index through SetParams
            // before calling Execute.
            myKeyMove = new KeyMove(myParent,
                                    new int[]
                                        {3, 
                                         4,
                                         5,
                                         6,
                                         7, 
                                         8,
                                         12,
                                         13, 
                                         15,
                                         16, 
                                         18,
                                         17});
            myExecuteList.Add(myKeyMove);
            myTerminateList.Add(myKeyMove);

            myKeySpeedMove = new KeySpeedMove(myParent,
                                              9);
            myExecuteList.Add(myKeySpeedMove);

            // Index 1 is also the index DoHalt uses to abort a running job.
            myExecuteList.Add(new KeyTerminator(myExecuteList,1));

            // Spindle and pump pins come from the settings, while the two relays after them use
            // the fixed pins 4 and 5.
            myExecuteList.Add(new KeyRelay(myParent,
                                           myParent.Document.Settings.Pins.Spindle,
                                           10));
            myExecuteList.Add(new KeyRelay(myParent,
                                           myParent.Document.Settings.Pins.Pump,
                                           11));
            myExecuteList.Add(new KeyRelay(myParent,
                                           4,
                                           19));
            myExecuteList.Add(new KeyRelay(myParent,
                                           5,
                                           20));

            myExecuteList.Add(new KeySpeedMove123(myParent,
                                                  31,0));
            myExecuteList.Add(new KeySpeedMove123(myParent,
                                                  21,1));
            myExecuteList.Add(new KeySpeedMove123(myParent,
                                                  22,2));
            myExecuteList.Add(new KeySpeedMove123(myParent,
                                                  23,3));

            myExecuteList.Add(new KeyMoveZeroPoint(myParent,
                                                   24));
            myExecuteList.Add(new KeyMoveParkPoint(myParent,
                                                   26));
            myExecuteList.Add(new KeySetZeroPoint(myParent,
                                                  25));
            myExecuteList.Add(new KeySetXYZeroPoint(myParent,
                                                    30));
            myExecuteList.Add(new KeySetParkPoint(myParent,
                                                  27));
            myExecuteList.Add(new KeySetSpindleSpeed(myParent,
                                                     28, 
                                                     true));
            myExecuteList.Add(new KeySetSpindleSpeed(myParent, 
                                                     29, 
                                                     false));
        }

        #endregion
        #region Properties

        public KeyMove KeyMove
        {
            get
            {
                return myKeyMove;
            }
        }
        public KeySpeedMove KeySpeedMove
        {
            get
            {
                return myKeySpeedMove;
            }
        }

        #endregion
        #region Methods
        /// <summary>
        /// Called on key release. It runs Do in terminate mode and ignores Enable and whether a job
        /// is running.
        /// </summary>
        public void Terminate(int aKeyValue,
                              bool aControl, bool aAlt, bool aShift)
        {
            if(myDocument.Settings.Keypad.ON)
            {
                Do(myTerminateList,aKeyValue,aControl,aAlt,aShift,false);
            }
        }
        public bool IsExecuted
        {
            get
            {
                return myIsExecuted;
            }
        }
        /// <summary>
        /// Returns true only when something ran while no job was running. In the running case
        /// DoHalt may abort or pause the job, but the result is still false.
        /// </summary>
        public bool Execute(int aKeyValue,
                            bool aControl,bool aAlt,bool aShift)
        {
            myIsExecuted = false;
            if(myDocument.Settings.Keypad.ON && Enable)
            {
                if(!myDocument.RunTime.IsRun())
                {
                    return Do(myExecuteList,aKeyValue,aControl,aAlt,aShift,true);
                }
                else
                {
                    DoHalt(aKeyValue,aControl,aAlt,aShift);
                }
            }
            return false;
        }
        /// <summary>
        /// Skips the keypad ON and Enable checks and the key lookup, and marks the call as
        /// executed.
        /// </summary>
        public void ExecuteJob()
        {
            ((StartJob)myExecuteList[1]).Execute();
            myIsExecuted = true;
        }
        public void ExecuteJobFromPause()
        {
            ((StartJob)myExecuteList[1]).ExecuteFromPause();
            myIsExecuted = true;
        }
        public void ExecuteReference()
        {
            ((KeyReference)myExecuteList[0]).Execute();
            myIsExecuted = true;
        }
        #endregion

        public bool Enable
        {
            set
            {
                // Refreshes the status icon at once so it reflects the new state.
                myEnable = value;
                InitToolStrip();
            }
            get
            {
                return myEnable;
            }
        }

        public void InitToolStrip()
        {
            // Keypad off shows no icon; keypad on shows the on or off image according to myEnable.
            if(myDocument.Settings.Keypad.ON)
            {
                if(myEnable)
                {
                    myParent.ToolStripStatusLabelKeypad.Image =
                    (System.Drawing.Image)
                    myParent.GlobResources.GetObject("KeypadOn");
                }
                else
                {
                    myParent.ToolStripStatusLabelKeypad.Image =
                    (System.Drawing.Image)
                    myParent.GlobResources.GetObject("KeypadOff");
                }
            }
            else
            {
                myParent.ToolStripStatusLabelKeypad.Image = null;
            }
        }

        private bool Do(ArrayList aList,
                        int aKeyValue,
                        bool aControl,bool aAlt,bool aShift,
                        bool aExecute)
        {
            
            int index = myDocument.KeyManager.GetIndex(
                    aKeyValue,
                    aControl,
                    aAlt,
                    aShift);
            // -1 means the key combination is not mapped, and nothing runs.
            if(index != -1)
            {
                KeyFunction keyFunction = 
                            myDocument.Settings.Keypad.FunctionKeyList[index];
                // Function 100 marks a macro entry. A new Location is registered with RunTime
                // before MoveMacro runs the named macro. In terminate mode the code falls through
                // to the handler loop.
                if(keyFunction.Function == 100)
                {
                    if(aExecute)
                    {
                        Location loc
                            = new Location(myParent,true,true);
                        myParent.Document.RunTime.Set(loc);
                        loc.MoveMacro(keyFunction.MacroName);
                        return true;
                    }    
                }
            
                // Execute mode runs the first match and returns. Terminate mode calls Terminate on
                // the first match and stops.
                foreach(Object theObject in aList)
                {
                    I_KeyExecute keyExecute = (I_KeyExecute) theObject;
                    if(keyExecute.IsIndex(index))
                    {
                        if(aExecute)
                        {
                            SetParams(theObject,
                                      index);
                                
                            keyExecute.Execute();
                            myIsExecuted = true;
                            return true;
                        }
                        else
                        {
                            keyExecute.Terminate();
                            break;
                        }
                    }
                }
            }
            return false;
        }
        private void SetParams(Object theObject,
                               int aIndex)
        {
            Type theType = theObject.GetType();
            // Compares the exact full type name, so a subclass of KeyMove would not get its index
            // set.
            if(theType.FullName == 
               "De.Selmerex.CncGraF.SMC4D.Keypad.Functions.KeyMove")
            {
                ((KeyMove)theObject).SetIndex(aIndex);
            }
        }
        private void DoHalt(int aKeyValue,
                            bool aControl,bool aAlt,bool aShift)
        {
            int index = myDocument.KeyManager.GetIndex(
                    aKeyValue,
                    aControl,
                    aAlt,
                    aShift);
            // Only indices 1 and 2 act while a job runs: 1 aborts it, 2 pauses it, and every other
            // index is ignored.
            switch(index)
            {
                case 1:
                    myDocument.RunTime.Abort();
                    break;
                case 2:
                    myDocument.RunTime.Pause();
                    break;
            }
        }

    }
}
