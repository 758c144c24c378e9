/*
 * Polls the controller's input pins on a thread-pool timer and turns configured external signals
 * into actions: starting a job, continuing a paused job, or running a reference tour. It also
 * switches the spindle pin off while IsHoodOpen reports true. Start, Stop and every timer tick all
 * go through Serialize, which holds one static lock, so Init, StopTimer and CheckPins never run at
 * the same time. The timer is created stopped and only runs after Start finds the connector
 * enabled and at least one of the three signals, the hood or the pause setting switched on. An
 * action fires only when a pin changes to its active level, judged against the level stored on the
 * previous tick.
 */
namespace De.Selmerex.CncGraF.Document {

    #region using
    using System.Threading;
    using De.Selmerex.SMC4D.Basics;
    using De.Selmerex.CncGraF.SMC4D.Keypad.Functions;
    using System;
    #endregion

    /// <summary>
    /// check input
    /// </summary>
    public class ExtStartSignal {
        #region private member
        /// <summary>
        /// Static, so every instance of this class shares this one lock, not only the current
        /// object.
        /// </summary>
        private static object myThisLock = new Object();

        /// <summary>
        /// Poll period in milliseconds, passed to Timer.Change as both the due time and the period.
        /// </summary>
        private const int C_Interval = 800;

        private Switch mySwitch;
        private InputChecker myInputChecker;
        private CncGraFApp myParent;
        private TimerState myTimerState = new TimerState();
        /// <summary>
        /// Starts true and blocks all three actions until some counter's IsCounter returns true
        /// while its pin is at the active level; nothing here sets it back to true.
        /// </summary>
        private bool myStart = true;
        /// <summary>
        /// Last seen pin level: index 0 for job start, index 1 for reference, index 2 for job continue.
        /// </summary>
        private bool[] mySwitches = new bool[3];

        /// <summary>
        /// One counter per signal, reset when its pin leaves the active level and right after its
        /// action fires.
        /// </summary>
        private ExternStartCounter myJobExternStartCounter = new ExternStartCounter();
        private ExternStartCounter myJobContinueExternStartCounter = new ExternStartCounter();
        private ExternStartCounter myReferenceExternStartCounter = new ExternStartCounter();
        #endregion

        public ExtStartSignal(CncGraFApp aParent) {
            myParent = aParent;
            mySwitch = new Switch(myParent.Document.Connector);
            myInputChecker = new InputChecker(myParent.Document.Connector);
            // All three counters take the same threshold from the SMC settings.
            myJobExternStartCounter.CheckInputHoodCounter = myParent.Document.Settings.SMC.CheckInputCounter;
            myJobContinueExternStartCounter.CheckInputHoodCounter = myParent.Document.Settings.SMC.CheckInputCounter;
            myReferenceExternStartCounter.CheckInputHoodCounter = myParent.Document.Settings.SMC.CheckInputCounter;
            InitTimer();
        }

        #region private
        /// <summary>
        /// Initialisierung des Timers der für die Pinabfrage zuständigg ist. Dieser wird auch dann gestopt, wenn der Smc nicht verfügbar ist
        /// </summary>
        private void InitTimer() {
            TimerCallback callback = new TimerCallback(CheckStatus);
            Timer timer = new Timer(callback, myTimerState, 0, 0);
            timer.Change(Timeout.Infinite, Timeout.Infinite);
            // The timer is kept in the state object that is also handed to the callback, so
            // StartTimer and StopTimer can reach it later.
            myTimerState.Timer = timer;
            myTimerState.Stopped = true;
        }

        /// <summary>
        /// Initialisierung des Timers, Einstellungen werden gesichtet und ausgewertet, Timer wird aktiv oder bleibt deaktiv
        /// </summary>
        private void Init() {
            // Acts only while the timer is stopped, so a second Start on a running timer keeps it
            // running even if every setting has since been turned off; call Stop first to apply
            // new settings.
            if (myTimerState.Stopped) {
                if (myParent.Document.Connector.Enabled) {
                    if (myParent.Document.Settings.ExternStartSignals.JobStart
                        || myParent.Document.Settings.ExternStartSignals.JobContinue
                        || myParent.Document.Settings.ExternStartSignals.Reference
                        || myParent.Document.Settings.SMC.Hood.ON
                        || myParent.Document.Settings.SMC.Pause.ON) {
                        StartTimer(C_Interval);
                        return;
                    }
                }
                // Reached when the connector is disabled or none of the five settings is on.
                StopTimer();
            }
        }

        /// <summary>
        ///  True: Der Timer ist nicht gesoppt. Ist der Timer gestartet gibt es fast immer etwas zu überprüfen.
        /// </summary>
        public bool IsCheckStartSignals() {
            return !myTimerState.Stopped;
        }

        /// <summary>
        /// Timer wird gestartet
        /// </summary>
        /// <param name="aInterval">Intervall</param>
        private void StartTimer(int aInterval) {
            myTimerState.Stopped = false;
            myTimerState.Timer.Change(aInterval, aInterval);
        }

        /// <summary>
        /// Timer wird gestoppt
        /// </summary>
        private void StopTimer() {
            myTimerState.Stopped = true;
            myTimerState.Timer.Change(Timeout.Infinite, Timeout.Infinite); //STOPP
        }

        /// <summary>
        /// Timer wird zyklisch aufgerufen. Es wird nur aufgerufen, wenn er gestartet wurde
        /// </summary>
        /// <param name="state"></param>
        private void CheckStatus(Object state) {
            // Each tick goes through the same lock as Start and Stop, so a tick that arrives while
            // another call is still running waits for it to finish.
            Serialize(2);
        }

        /// <summary>
        /// 0 -> Timer stoppen
        /// 1 -> Timer initialisieren
        /// 2 -> Pinabfrage und Ausführung
        /// </summary>
        /// <param name="aCommand">Befehl Init Start Stop</param>
        private void Serialize(int aCommand) {
            lock (myThisLock) {
                switch (aCommand) {
                    case 0:
                        StopTimer();
                        break;
                    case 1:
                        Init();
                        break;
                    case 2:
                        CheckPins();
                        break;
                }
            }
        }

        /// <summary>
        /// Hier wird die Pinabfrage ausgeführt
        /// </summary>
        private void CheckPins() {
            // Pins are checked only while polling is on, the connector is enabled and no run is
            // active, so signals during a running job are ignored and the stored levels keep their
            // last values.
            if (!myTimerState.Stopped && myParent.Document.Connector.Enabled && !myParent.Document.RunTime.IsRun()) {
                ErrorHandling.Try.IgnoreException(new Action(delegate() {
                    // A failed read is ignored, and the checks below still run on the contents of
                    // mySwitch.Switches.
                    mySwitch.ReadSignalIn(true);
                }));
                
                //Klappeplus schließen wenn eine Schaltung erfolgt ist.
                if (myParent.Document.Settings.SMC.Hood.ON && myInputChecker.IsHoodOpen() && ControlByte.IsOne(myParent.Document.CoordinateAdmin.AbsolutGlobPosition.SwitchByte, myParent.Document.Settings.Pins.Spindle)) {

                    // Clears the spindle pin when the hood option is on, IsHoodOpen is true and
                    // the spindle bit is set in the current switch byte, then refreshes the
                    // manual-move pin display.
                    ErrorHandling.Try.IgnoreException(new Action(delegate() {
                        mySwitch.SetPin(myParent.Document.Settings.Pins.Spindle, false);
                        myParent.UpdatePinStatusInManualMove();
                    }));
                }
                // Pin numbers in the settings are 1-based, hence JobPin - 1. With JobInvert the
                // pin is active when high, without it when low; for example, JobPin 3 with
                // JobInvert false is active when Switches[2] is false.
                if (myParent.Document.Settings.ExternStartSignals.JobStart) {
                    if (((mySwitch.Switches[myParent.Document.Settings.ExternStartSignals.JobPin - 1] && myParent.Document.Settings.ExternStartSignals.JobInvert) ||
                       (!mySwitch.Switches[myParent.Document.Settings.ExternStartSignals.JobPin - 1] && !myParent.Document.Settings.ExternStartSignals.JobInvert))) {
                        // Fires only on a change: the level stored last tick differs from the
                        // current one, which here is the active level. A pin held active therefore
                        // fires once, not on every tick.
                        if (!myStart && mySwitches[0] != mySwitch.Switches[myParent.Document.Settings.ExternStartSignals.JobPin - 1]) {
                            myParent.Document.KeyExecutor.ExecuteJob();
                            myJobExternStartCounter.Reset();
                        }
                        if (myJobExternStartCounter.IsCounter()) {
                            myStart = false;
                        }
                    } else {
                        myJobExternStartCounter.Reset();
                    }
                    // Stored on every tick, active or not, so the next tick can detect a change.
                    mySwitches[0] = mySwitch.Switches[myParent.Document.Settings.ExternStartSignals.JobPin - 1];
                }
                if (myParent.Document.Settings.ExternStartSignals.JobContinue) {
                    if (((mySwitch.Switches[myParent.Document.Settings.ExternStartSignals.JobContinuePin - 1] && myParent.Document.Settings.ExternStartSignals.JobContinueInvert) ||
                       (!mySwitch.Switches[myParent.Document.Settings.ExternStartSignals.JobContinuePin - 1] && !myParent.Document.Settings.ExternStartSignals.JobContinueInvert))) {
                        // Compares with mySwitches[2], the slot of job continue only.
                        if (!myStart && mySwitches[2] != mySwitch.Switches[myParent.Document.Settings.ExternStartSignals.JobContinuePin - 1]) {
                            // Same pattern as job start, using the continue pin, its invert flag
                            // and slot 2.
                            myParent.Document.KeyExecutor.ExecuteJobFromPause();
                            myJobContinueExternStartCounter.Reset();
                        }
                        if (myJobContinueExternStartCounter.IsCounter()) {
                            myStart = false;
                        }
                    } else {
                        myJobContinueExternStartCounter.Reset();
                    }
                    // Saves the level of job continue in its own slot.
                    mySwitches[2] = mySwitch.Switches[myParent.Document.Settings.ExternStartSignals.JobContinuePin - 1];
                }
                if (myParent.Document.Settings.ExternStartSignals.Reference) {
                    if (((mySwitch.Switches[myParent.Document.Settings.ExternStartSignals.ReferencePin - 1] && myParent.Document.Settings.ExternStartSignals.ReferenceInvert) ||
                       (!mySwitch.Switches[myParent.Document.Settings.ExternStartSignals.ReferencePin - 1] && !myParent.Document.Settings.ExternStartSignals.ReferenceInvert))) {
                        // Reference keeps its last level in slot 1.
                        if (!myStart && mySwitches[1] != mySwitch.Switches[myParent.Document.Settings.ExternStartSignals.ReferencePin - 1]) {
                            // A new KeyReference is built for each change that fires.
                            new KeyReference(myParent).Execute();
                            myReferenceExternStartCounter.Reset();
                        }
                        if (myReferenceExternStartCounter.IsCounter()) {
                            myStart = false;
                        }
                    } else {
                        myReferenceExternStartCounter.Reset();
                    }
                    mySwitches[1] = mySwitch.Switches[myParent.Document.Settings.ExternStartSignals.ReferencePin - 1];
                }
            }
        }
        #endregion

        #region public
        /// <summary>
        /// Re-reads the settings through Init; it does nothing while the timer is already running.
        /// </summary>
        public void Start() {
            Serialize(1);
        }

        /// <summary>
        /// Halts polling; stored pin levels and counters are left as they are.
        /// </summary>
        public void Stop() {
            Serialize(0);
        }
        #endregion
    }
}
