/*
 * Keypad function that moves the machine to the park point through a new Location on each Execute.
 * Terminate does nothing, and IsIndex matches the index given at construction.
 */
namespace De.Selmerex.CncGraF.SMC4D.Keypad.Functions
 {
  public class KeyMoveParkPoint : I_KeyExecute
   {
    private CncGraFApp myParent = null;
    private int myIndex = -1;

    public KeyMoveParkPoint (CncGraFApp aParent, int aIndex)
     {
      myParent = aParent;
      myIndex = aIndex;
     }

    public void Execute ()
     {
      Positions.Location move = new Positions.Location (myParent, true, true);
      move.MovePark (true, true, true, true, true);
     }

    public void Terminate ()
     {

     }

    public bool IsIndex (int aIndex)
     {
      if (myIndex == aIndex)
       {
       	return true;
       }
      return false;
     }
   }
 }
