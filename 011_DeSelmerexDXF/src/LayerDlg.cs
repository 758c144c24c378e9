/*
 * A dialog that assigns a tool to each DXF layer. The constructor takes the tool list from the
 * DXFProperties and fills a drop-down with one entry per tool. The caller then sets LayerToolList
 * to layer-name strings and calls fillList, which adds one row per layer with a default tool text.
 * Clicking the tool column opens the drop-down as an in-place editor. OK parses the leading number
 * of each row's tool text into DXFProperties.ToolSet, replacing its previous contents, and closes
 * the dialog.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using De.Selmerex.List;

namespace De.Selmerex.DXF
{
	public class LayerDlg : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds layer names as strings; it must be set before fillList, because a foreach over
		/// null throws NullReferenceException.
		/// </summary>
		private ArrayList layerToolList;
		private Utility.CNC.ToolList toollist;
		private Utility.CNC.DXFProperties myDXFProperties;

		private System.Windows.Forms.Button buttonOK;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ComboBox comboBoxTools;
		private De.Selmerex.List.ListViewEx listViewExLayers;
		private System.Windows.Forms.ColumnHeader columnHeaderLayer;
		private System.Windows.Forms.ColumnHeader columnHeaderTool;

		/// <summary>
		/// Konstruktor
		/// </summary>
		public LayerDlg(Utility.CNC.DXFProperties aDXFProperties)
		{
			InitializeComponent();
			
			myDXFProperties = aDXFProperties;
			// Must be assigned before InitComboBox, which enumerates this list.
			MyToolList = myDXFProperties.ToolList;
			InitEvents();
			InitComboBox();

		}

		/// <summary>
		/// Register the events
		/// </summary>
		private void InitEvents()
		{
			this.listViewExLayers.SubItemClicked += new SubItemEventHandler(listViewExMotorLevel_SubItemClicked);
		}

		/// <summary>
		/// Fill the combo box
		/// </summary>
		private void InitComboBox()
		{
			int index = 0;
			foreach (Utility.CNC.ToolProperty t in MyToolList.List)
			{
				// Each entry begins with the tool's position in the list followed by spaces; for
				// example, position 2 with diameter 6 gives "2  ->  Ø: 6 mm". SetToolSet later
				// reads that leading number.
				comboBoxTools.Items.Add(index.ToString()  + "  ->  Ø: " +  t.Diameter.ToString() + " mm");
				index++;
			}

			// Needs at least one tool: with an empty list, selecting index 0 throws
			// ArgumentOutOfRangeException.
			comboBoxTools.SelectedIndex = 0;
		}

	


		/// <summary>
		/// Event for subitems in listview
		/// </summary>
		private void listViewExMotorLevel_SubItemClicked(object sender, SubItemEventArgs e)
		{
			// Only column 1, the tool column, opens the editor; the layer name in column 0 cannot
			// be edited here.
			if(e.SubItem==1)
			{
				this.listViewExLayers.StartEditing(comboBoxTools, e.Item, e.SubItem);
			}
		}

		/// <summary>
		/// Contains all layers within a DXF-file
		/// </summary>
		public ArrayList LayerToolList
		{
			get
			{
				return layerToolList;
			}
			set
			{
				layerToolList = value;
			}
		}

		/// <summary>
		/// Table tools.
		/// </summary>
		public Utility.CNC.ToolList MyToolList
		{
			get
			{
				return toollist;
			}
			set
			{
				toollist = value;
			}
		}

		/// <summary>
		/// Fill the list with default values
		/// </summary>
		public void fillList()
		{
			ListViewItem item = null;
			foreach (String s in LayerToolList)
			{
				item = new ListViewItem(s, 0);
				item.SubItems.Add(GetTool(s));
				this.listViewExLayers.Items.Add(item);
			}
		}

		/// <summary>
		/// Fill tool col in list with default value
		/// </summary>
		private string GetTool(string layerName)
		{
			Utility.CNC.ToolProperty tool = null;

			// Scans slots 0 to 98 for a tool whose Name equals the layer name, and the first match
			// wins. If no slot matches, the code falls through to slot 0 as the default.
			for(int c=0; c<99; c++)
			{
				tool = MyToolList.GetTool(c);

				if (tool.Name == layerName)
				{
					return tool.T.ToString() + "  ->  Ø: " + tool.Diameter.ToString() + " mm";
				}
			}
			tool = MyToolList.GetTool(0);
			return tool.T.ToString() + "  ->  Ø: " + tool.Diameter.ToString() + " mm";

		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			SetToolSet();
			// Close runs only after SetToolSet returns, so a parse exception there prevents this
			// handler from closing the dialog.
			this.Close();
		}

		/// <summary>
		/// Take the values from the list back to DXF-Properties
		/// </summary>
		private void SetToolSet()
		{
			ListView.ListViewItemCollection lvitems = this.listViewExLayers.Items;
			ListViewItem.ListViewSubItemCollection lviSubitems = null;
			String str = null;
			
			// Cleared first so that, after OK, the set holds exactly one entry per row, in row
			// order.
			myDXFProperties.ToolSet.Clear();
		
			if(lvitems!=null && lvitems.Count>0)
			{
				foreach(ListViewItem lvi in lvitems)
				{
					lviSubitems = lvi.SubItems;
					str = lviSubitems[1].Text;
					// Keeps the text before the first space; for example, "3  ->  Ø: 8 mm" yields
					// "3", which parses to byte 3. Non-numeric text or a value above 255 makes
					// byte.Parse throw.
					str = str.Substring(0, str.IndexOf(' '));
					myDXFProperties.ToolSet.Add(byte.Parse(str));
					
				}
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LayerDlg));
			this.buttonOK = new System.Windows.Forms.Button();
			this.comboBoxTools = new System.Windows.Forms.ComboBox();
			this.listViewExLayers = new De.Selmerex.List.ListViewEx();
			this.columnHeaderLayer = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderTool = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
            this.buttonOK.AccessibleDescription = null;
            this.buttonOK.AccessibleName = null;
			resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.BackgroundImage = null;
            this.buttonOK.Font = null;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// comboBoxTools
			// 
            this.comboBoxTools.AccessibleDescription = null;
            this.comboBoxTools.AccessibleName = null;
			resources.ApplyResources(this.comboBoxTools, "comboBoxTools");
            this.comboBoxTools.BackgroundImage = null;
            this.comboBoxTools.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTools.Font = null;
            this.comboBoxTools.FormattingEnabled = true;
			this.comboBoxTools.Name = "comboBoxTools";
			// 
			// listViewExLayers
			// 
            this.listViewExLayers.AccessibleDescription = null;
            this.listViewExLayers.AccessibleName = null;
			resources.ApplyResources(this.listViewExLayers, "listViewExLayers");
            this.listViewExLayers.AllowColumnReorder = true;
            this.listViewExLayers.BackgroundImage = null;
            this.listViewExLayers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderLayer,
            this.columnHeaderTool});
			this.listViewExLayers.DoubleClickActivation = false;
            this.listViewExLayers.Font = null;
            this.listViewExLayers.FullRowSelect = true;
			this.listViewExLayers.GridLines = true;
			this.listViewExLayers.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewExLayers.Name = "listViewExLayers";
            this.listViewExLayers.UseCompatibleStateImageBehavior = false;
			this.listViewExLayers.View = System.Windows.Forms.View.Details;
			// 
			// columnHeaderLayer
			// 
			resources.ApplyResources(this.columnHeaderLayer, "columnHeaderLayer");
			// 
			// columnHeaderTool
			// 
			resources.ApplyResources(this.columnHeaderTool, "columnHeaderTool");
			// 
			// LayerDlg
			// 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
			this.ControlBox = false;
			this.Controls.Add(this.comboBoxTools);
			this.Controls.Add(this.listViewExLayers);
			this.Controls.Add(this.buttonOK);
            this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LayerDlg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.ResumeLayout(false);

		}
		#endregion
	}
}
