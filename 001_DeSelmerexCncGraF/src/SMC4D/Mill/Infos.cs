/*
 * Updates the main form while a job runs. Each Set call reports the current position from an
 * I_Info object to the syntax editor, the progress drawing, the tool and speed panels, the
 * coordinate display, and the percent and repeat panels. Set is the entry point and calls
 * SetSpeed, SetTInfos and SetCoordinate in that order, all under one static lock. Tool-dependent
 * values come from the vector tool list for group type 1 and the drill tool list for type 2,
 * indexed by the progress's current Txx; a Txx of -1 skips them.
 */
using System;
using System.Windows.Forms;

using De.Selmerex.Editor.View;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.CncGraF.SMC4D.Mill
{
  /// <summary>
  /// Klasse für die Informationen Anzeige auf der MainForm
  /// </summary>
  public class Infos
  {
    /// <summary>
    /// The lock is static, so Set calls on different instances are serialized as well.
    /// </summary>
    private static object myThisLock = new object(); 
    public const int C_VectorGroup = 0;
    public const int C_DrillGroup  = 1;

    private CncGraFApp myParent;
    private bool myShowSpeed;
    private bool myShowTSpeed;
    /// <summary>
    /// Holds the last tool number shown and starts at -1, so the first valid Txx always updates the
    /// tool panels.
    /// </summary>
    private int myTxx = -1;
    private string myRepeat = "0";
	  private RestTime myRestTime = new RestTime();
    /// <summary>
    /// Counts Set calls between rest-time recalculations; myTime_Interval keeps the last result,
    /// and while it is empty only the percent is shown.
    /// </summary>
    private int myTime_IntervalCounter = 0;
    private string myTime_Interval = "";
    private const int C_Time_Interval = 10;
    private bool myViewPercent = true;

    /// <summary>
    /// Der Konstruktor
    /// </summary>
    /// <param name="aParent"></param>
    /// <param name="aShowSpeed"></param>
    /// <param name="aShowTSpeed"></param>
    public Infos(CncGraFApp aParent, bool aShowSpeed, bool aShowTSpeed) 
    {
      myParent      = aParent;
      myShowSpeed   = aShowSpeed;
      myShowTSpeed  = aShowTSpeed;
    }
    /// <summary>
    /// Setzt die Informationen für die Anzeige auf der MainForm
    /// </summary>
    /// <param name="aInfoObject"></param>
    /// <param name="aGroup"></param>
    public void Set(object aInfoObject, Group aGroup)
    {
      // Without an editor or an info object the call does nothing; aInfoObject must implement
      // I_Info, otherwise the casts throw.
      if (myParent.Document.CncEditor != null && aInfoObject != null)
      {
        lock(myThisLock)
        {
          De.Selmerex.SMC4D.Basics.GlobPosition globPosition = ((I_Info)aInfoObject).Position;
          SetSpeed(aInfoObject, aGroup);
          myParent.SelectEntityinSyntaxEditor(globPosition.ID);

          // Type 1 is drawn as vector progress; every other type, including 2, is drawn as drill
          // progress.
          switch(aGroup.Type)
          {
            case 1:	
              ((BitmapCreator)myParent.Document.CncEditor.View).Progress.SetVector(globPosition.LineIndex, (float)globPosition.GetMMX(myParent.Document.Settings.SMC), (float)globPosition.GetMMY(myParent.Document.Settings.SMC));
              break;
            default:	
              ((BitmapCreator)myParent.Document.CncEditor.View).Progress.SetDrill(globPosition.LineIndex, (float)globPosition.GetMMX(myParent.Document.Settings.SMC), (float)globPosition.GetMMY(myParent.Document.Settings.SMC));
			  break; 
          }
			
          SetTInfos(aGroup);
          SetCoordinate(globPosition, aGroup);
  			
          if (myViewPercent)
          {// Status einschalten
            // With C_Time_Interval 10 the counter runs from 0 to 10, so the rest time is
            // recalculated on every 11th call and stays empty for the first ten calls.
            if (myTime_IntervalCounter == C_Time_Interval)
            {
              myTime_IntervalCounter = 0;
              myTime_Interval = myRestTime.Get(MathEx.GetPercent(((I_Info)aInfoObject).LastLineIndex, globPosition.LineIndex));
            }
            else
            {
              myTime_IntervalCounter++;
            }

            if (myTime_Interval.Length == 0)
            {
              myParent.StatusBarPanelPercent = MathEx.GetPercent(((I_Info)aInfoObject).LastLineIndex, globPosition.LineIndex).ToString()+"%";
            }
            else
            {
              myParent.StatusBarPanelPercent = MathEx.GetPercent(((I_Info)aInfoObject).LastLineIndex, globPosition.LineIndex).ToString()+"%, " + myTime_Interval;
            }			
		    
            // Only a file type string of exactly "*.nc;*.ncp" shows the G-code counter; any other
            // type shows the current repeat over the count set in SetTInfos, e.g. "2/5".
            if (myParent.Document.FileType == "*.nc;*.ncp")
            {
              myParent.StatusBarPanelRepeat = ((I_Info)aInfoObject).GCodeCounter.ToString();
            }
            else
            {
              myParent.StatusBarPanelRepeat = globPosition.Repeat.ToString()+"/"+myRepeat;
            }
          }
        }
      }
    }
    /// <param name="aGlobPosition"></param>
    /// <param name="aGroup"></param>
    private void SetCoordinate(De.Selmerex.SMC4D.Basics.GlobPosition aGlobPosition, Group aGroup)
		{
			myParent.Document.CoordinateAdmin.SetCoordinate(aGlobPosition);
			// Without an active tool only the coordinate is set; Z2 comes from the vector list for
			// type 1 or the drill list for type 2, and other types set no Z2.
			if (((BitmapCreator)myParent.Document.CncEditor.View).Progress.Txx != -1)
			{
        switch(aGroup.Type)
				{
					case 1:
            myParent.Document.CoordinateAdmin.SetZ2(((De.Selmerex.Utility.CNC.ToolProperty)myParent.Document.CncEditor.GetVectors().Tools.List[((BitmapCreator)myParent.Document.CncEditor.View).Progress.Txx]).Z2EmbossingPenBoth);
						break;

					case 2:
						myParent.Document.CoordinateAdmin.SetZ2(((De.Selmerex.Utility.CNC.ToolProperty)myParent.Document.CncEditor.GetDrills().Tools.List[((BitmapCreator)myParent.Document.CncEditor.View).Progress.Txx]).Z2EmbossingPenBoth);
						break;
				}
			}
		}

    public bool ViewPercent
    {
      get
      {
        return myViewPercent;
      }

      set
      {
        myViewPercent = value;
      }
    }

    /// <summary>
    /// Eintragen aller T-infos in der StatusBar
    /// </summary>
    private void SetTInfos(Group aGroup)
    {
      // Runs only when Txx changes to a valid tool, so the tool panel and myRepeat are rebuilt
      // once per tool change and the speed panel is cleared.
      if (myTxx != ((BitmapCreator)myParent.Document.CncEditor.View).Progress.Txx && ((BitmapCreator)myParent.Document.CncEditor.View).Progress.Txx != -1)
      {
        myTxx = ((BitmapCreator)myParent.Document.CncEditor.View).Progress.Txx;
        myParent.StatusBarPanelTxx = "T"+((BitmapCreator)myParent.Document.CncEditor.View).Progress.Txx.ToString();
        myParent.StatusBarPanelSpeed = "";
        // The job's repetition counter is used when Job.Repetition is on and IsRepetition is false
        // for the file type; otherwise the tool's RepetitionOfProcessing is used.
        if (!myParent.Document.Settings.Job.IsRepetition(myParent.Document.FileType) && myParent.Document.Settings.Job.Repetition)
        {
          myRepeat = myParent.Document.Settings.Job.RepetitionCounter.ToString();
        }
        else
        {
          switch(aGroup.Type)
          {
            case 1:
              myRepeat = ((De.Selmerex.Utility.CNC.ToolProperty)myParent.Document.CncEditor.GetVectors().Tools.List[((BitmapCreator)myParent.Document.CncEditor.View).Progress.Txx]).RepetitionOfProcessing.ToString();
              break;

            case 2:
              myRepeat = ((De.Selmerex.Utility.CNC.ToolProperty)myParent.Document.CncEditor.GetDrills().Tools.List[((BitmapCreator)myParent.Document.CncEditor.View).Progress.Txx]).RepetitionOfProcessing.ToString();
              break;
          }
        }			
      }
    }
    /// <summary>
    /// Eintragen der Speed
    /// </summary>
    /// <param name="aInfoObject"></param>
    /// <param name="aGroup"></param>
    private void SetSpeed(object aInfoObject, Group aGroup)
    {
      // toolProperty stays null unless tool speeds are shown and the group type is 1 or 2, so
      // SetSpeedMove can receive null.
      if (myShowSpeed && ((BitmapCreator)myParent.Document.CncEditor.View).Progress.Txx != -1)
      {
        De.Selmerex.Utility.CNC.ToolProperty toolProperty = null;
        if (myShowTSpeed)
        {
          switch(aGroup.Type)
          {
            case 1:
              toolProperty = (De.Selmerex.Utility.CNC.ToolProperty)myParent.Document.CncEditor.GetVectors().Tools.List[((BitmapCreator)myParent.Document.CncEditor.View).Progress.Txx];
              break;

            case 2:
              toolProperty = (De.Selmerex.Utility.CNC.ToolProperty)myParent.Document.CncEditor.GetDrills().Tools.List[((BitmapCreator)myParent.Document.CncEditor.View).Progress.Txx];
              break;
          }
        }
        myParent.SetSpeedMove(((I_Info)aInfoObject).GetSpeed(), toolProperty);		
      }
    }

    public void Set100Percent()
    {
      // Writes 100% directly, without any line index, and only when the percent display is on.
      if (myViewPercent)
      {
        myParent.StatusBarPanelPercent = "100%";
      }
    }
  }
}
