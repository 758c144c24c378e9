using System;

namespace De.Selmerex.CncGraF.Settings.SMC4D
 {
  /// <summary>
  /// Stores the selected node and sub-node. Defaults are node 1 and sub-node -1.
  /// </summary>
  [Serializable]
  public class NodeSettings
   {
    private int mySelectedNode = 1;
    private int mySelectedSubNode = -1;

    public NodeSettings ()
     {

     }

    public int SelectedNode
     {
      get { return mySelectedNode; }
      set { mySelectedNode = value; }
     }

    public int SelectedSubNode
     {
      get { return mySelectedSubNode; }
      set { mySelectedSubNode = value; }
     }

    /// <summary>
    /// Sets both values together so a node is never paired with the sub-node of another.
    /// </summary>
    public void Select (int aNode, int aSubNode)
     {
      mySelectedNode = aNode;
      mySelectedSubNode = aSubNode;
     }

    /// <summary>
    /// The same for the page enums of a dialog's tree (e.g. NodeOptions), by their values.
    /// </summary>
    public void Select (Enum aNode, Enum aSubNode)
     {
      Select(Convert.ToInt32(aNode), Convert.ToInt32(aSubNode));
     }
   }
 }
