/*
 * Drives the stepper motors along a given list of steps. Move stores the list, and CheckArea tests
 * only its last step against the editor's axis lengths. If that step is out of range, status
 * becomes 1009 and nothing moves; otherwise Start draws the path into the progress view, creates
 * and starts a job, and sets status 1002. Status events from the job replace the stored status and
 * are passed on to OnStatusEventHandler subscribers. Abort stops the job and sets 1003, and
 * SetDefault resets the view and run time afterwards.
 */
using System;
using System.Collections.Generic;

using SmcMill = De.Selmerex.SMC4D.Mill;

namespace De.Selmerex.CncGraF.SMC4D.Scan.Vector
{
    /// <summary>
    /// Diese Klasse steuert die Steppermotoren, fährt einen gegebenen
    /// Weg ab (Vektormove).
    /// </summary>
    public class VectorMove
    {
        private SmcMill.Job myJob;
        private SmcMill.StepList myMove;        

        /// <summary>
        /// Initial status before any Move call; later it is overwritten by Move, Start, Abort or
        /// the job's own events.
        /// </summary>
        private int myStatus = 1001;
        private CncGraFApp myParent;
        private Document.CncGraFDoc myDocument;
        private StatusEventHandler myStatusEventHandler;
       

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="aParent"></param>
        public VectorMove(CncGraFApp aParent)
        {
            myParent = aParent;
            myDocument = myParent.Document;
          
        }

        /// <summary>
        /// Steppermotoren nach VektorMove  Bewegungsbefehlliste initialisieren.
        /// </summary>
        /// <param name="aMove">Vektor Move Befehlliste</param>

        public void Move(SmcMill.StepList aMove)
        {
           
            // The list is kept in a field because CheckArea, Start and CreatePolygonList all read
            // it from there.
            myMove = aMove;          
            if (CheckArea())
            {
                Start();                
            }
            else
            {
                // An empty list also ends up here, but without the message that an out-of-range
                // end point shows.
                myStatus = 1009;
            }
        }

        private void Start()
         {
            ((De.Selmerex.Editor.View.BitmapCreator)myDocument.CncEditor.View).Progress.AddPolygonList(CreatePolygonList());
            // The job gets the connector, the step list and the current absolute global position.
            myJob = new SmcMill.Job(myDocument.Connector, myMove.List, myDocument.CoordinateAdmin.AbsolutGlobPosition, De.Selmerex.SMC4D.Settings.RestrictedAreaExcept.Scan, false);
            myJob.OnSMCStatusEventHandler += new SmcMill.Job.SMCStatusEventHandler(OnSMCStatusEventHandler);
            // The optional start speed is applied through Tact before Start, so it takes effect
            // from the first step.
            if (myParent.Document.Settings.Poti.StartSpeedOn)
            {
                myJob.Tact(myParent.Document.Settings.Poti.StartSpeed);
            }
            myJob.Start();
            myStatus = 1002;
         }
        /// <summary>
        /// Statevent von mj SMC4D.Job verteilen
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
         private void OnSMCStatusEventHandler(object	source, De.Selmerex.SMC4D.Basics.SMCStatusEventArgs e)    
        {
            // The job's status code replaces the stored one unchanged, so Status reports whatever
            // the job sent last.
            myStatus = e.Status;
            SendEvent(myStatus);
        }


         /// <summary>
         /// Builds one byte array per step, in list order, from the step's X, Y and Z with T fixed
         /// at 0; SetUp is called on each polygon before it is serialized.
         /// </summary>
         private List<byte[]> CreatePolygonList()
        {
            List<byte[]> aPolygonList = new List<byte[]>();
                        
            foreach (SmcMill.Step aStep in myMove.List)
            {
                Utility.CNC.Polygon fPolygon = new Utility.CNC.Polygon();
                fPolygon.X = (float)aStep.X;
                fPolygon.Y = (float)aStep.Y;
                fPolygon.Z = (float)aStep.Z;
                fPolygon.T = 0;                
                fPolygon.SetUp();
                aPolygonList.Add( fPolygon.ToByteArray() );
            }

            return aPolygonList;
        }

        private bool CheckArea()
        {
            if (myMove.List.Count > 0)
            {
                SmcMill.Step fLastStep = (SmcMill.Step)myMove.List[myMove.List.Count - 1];
       
                // Only the end point is checked. Above the axis length there is a 0.1 tolerance:
                // with AxisLength.X = 200, X = 200.05 passes and X = 200.2 fails. Below zero the
                // value is first rounded to two decimals: X = -0.004 becomes 0 and passes, X =
                // -0.006 becomes -0.01 and fails.
                if ((fLastStep.X - myParent.Document.Settings.Editor.AxisLength.X) > 0.1F ||
                    (Math.Round(fLastStep.X, 2)) < 0 ||
                    (fLastStep.Y - myParent.Document.Settings.Editor.AxisLength.Y) > 0.1F ||
                    (Math.Round(fLastStep.Y, 2)) < 0 ||
                    (fLastStep.Z - myParent.Document.Settings.Editor.AxisLength.Z) > 0.1F ||
                    (Math.Round(fLastStep.Z, 2)) < 0
                    )
                {
                    this.myParent.ShowOK("cncGraF_62", 
                        62,
                        new string[] { "X= " + fLastStep.X.ToString() + ",", "Y= " + fLastStep.Y.ToString() + ", Z= " + fLastStep.Z.ToString() },
                        System.Windows.Forms.MessageBoxIcon.Asterisk);
                }                
                else
                {
                    return true;
                }
                                
            }            

            return false;
        }
       
        /// <summary>
        /// Status des letzten Steppermotorbefehls.
        /// </summary>
        /// <value></value>
        public int Status
        {
            get
            {
                return myStatus;
            }
        }

        /// <summary>
        /// An Motorcontroller Befehl senden um den VectorMove zu unterbrechen.
        /// </summary>
        public void SetMotorPowerOff()
        {
            // Before a job has been started this does nothing.
            if ( myJob != null )
            {
                myJob.SetMotorPowerOff();
            }
        }

        /// <summary>
        /// Rücksetzen auf Default-Werte.
        /// </summary>
        public void SetDefault()
        {
            ((De.Selmerex.Editor.View.BitmapCreator)myDocument.CncEditor.View).Progress.Clear();
            ((De.Selmerex.Editor.View.BitmapCreator)myDocument.CncEditor.View).SetToolColor();
            myDocument.CncEditor.View.Draw(De.Selmerex.Editor.View.Drawing.Redraw);
            // Also stops the document's run time and refreshes the pin status shown in manual
            // move.
            myDocument.RunTime.Kill();
            myParent.UpdatePinStatusInManualMove();
        }

        /// <summary>
        /// Abbruch des VectorMove durch Unterbrechung der Steppermotoren.
        /// </summary>
        public void Abort()
        {
            // Without a job the status stays unchanged, but the scan cross is still hidden.
            if ( myJob != null )
            {
                myJob.Abort();				
                myStatus = 1003;
                
            }
            myParent.Document.CoordinateAdmin.ShowScanCross = false;
        }

       
        /// <summary>
        /// Hochsetzen der Statusnachricht.
        /// </summary>
        /// <param name="aStatus">aktuelle Statusnachricht.</param>
        private void SendEvent(int aStatus)
        {            
            // With no subscribers the status change is only stored, not reported.
            if (myStatusEventHandler != null)
            {
               Events.StatusEventArgs arg = new Events.StatusEventArgs(aStatus);
               myStatusEventHandler(this, arg);
            }            
        }


        public delegate void StatusEventHandler(object source, Events.StatusEventArgs e);
        /// <summary>
        /// OnStatusEvent für VektorMove.
        /// </summary>
        public event StatusEventHandler  OnStatusEventHandler
        {
            add
            {
                // Add and remove lock on this instance, so concurrent subscriptions cannot lose a
                // handler.
                lock (this) { myStatusEventHandler += value;}

            }
            remove
            {
                lock( this ){ myStatusEventHandler -= value ;}
                
            }
        }

    }
}
