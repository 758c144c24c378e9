/*
 * Lets the user view, add, edit and delete the restricted areas kept in the document's SMC
 * settings. Each area is shown as one row of a checkbox list view and can also be edited in a
 * panel of text boxes and checkboxes. Row i of the list and entry i of the settings' Area list
 * describe the same area, and every add, delete and edit changes both so that this index pairing
 * holds. Edits reach an area by three routes: cell editing in the list, the panel's text and
 * checkbox handlers, and the row checkboxes. Each route writes the area and then redraws the
 * editor view. Init must run once before any handler fires, because all of them go through the
 * parent's document.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace De.Selmerex.CncGraF.Dialog.Settings
{
    public partial class RestrictedAreaControl : UserControl
    {  
        /// <summary>
        /// Set only by Init; every handler goes through it to the document, its settings and its
        /// view, so none of them may run before Init.
        /// </summary>
        private CncGraFApp                   myParent;

        /// <summary>
        /// Editor controls for the list cells, indexed by sub-item column; a column past the end or
        /// with a null entry starts no editing when clicked.
        /// </summary>
        private System.Collections.ArrayList myControls = new System.Collections.ArrayList(6);

        /// <summary>
        /// Index of the row clicked last, -1 before any click; a cell enters edit mode only when
        /// its row was already this one, so the first click selects and the second edits.
        /// </summary>
        private int                          mySelectedItem = -1;

        public RestrictedAreaControl() 
        {
            InitializeComponent();
         }


        /// <summary>
        /// Initialisiert das Steuerelement. Benötigt den 
        /// Verweis auf das CncGraF-Objekt.
        /// </summary>
        /// <param name="aParent">Der Verweis auf das CncGraF-Objekt</param>
        public void Init(CncGraFApp aParent) 
        { 
           // Stored first because the move control setup and the list fill below both read from
           // it.
           this.myParent = aParent;
           // Hands the move control the document's connector and the coordinate admin's absolute
           // and relative global position objects.
           this.moveControl.InitMove(this.myParent, 
                                     this.myParent.Document.Connector,
                                     this.myParent.Document.CoordinateAdmin.AbsolutGlobPosition,
                                     this.myParent.Document.CoordinateAdmin.RelativGlobPosition);

           // The list is filled before InitEvents attaches the check, edit and text handlers, so
           // adding the stored areas cannot run those handlers and write back into the settings.
           this.CreateListView();
           this.InitEvents();
        }


        /// <summary>
        /// Initialisiert die Eventhandler.
        /// </summary>     
        private void InitEvents() {
            this.listViewExExtRestrictedAreayList.SubItemClicked            += new De.Selmerex.List.SubItemEventHandler(this.listViewExExtSignals_SubItemClicked);
            this.listViewExExtRestrictedAreayList.SubItemEndEditing         += new De.Selmerex.List.SubItemEndEditingEventHandler(this.listViewExExtSignals_SubItemEndEditing);
            this.listViewExExtRestrictedAreayList.ItemChecked               += new System.Windows.Forms.ItemCheckedEventHandler(this.listViewExExtSignals_ItemChecked);
            this.listViewExExtRestrictedAreayList.DoubleClickActivation     =  false;
            // The designer already attached Parameter_CheckedChanged to the five checkboxes, so
            // only the text boxes need ParameterInputChanged here; EventOn later removes and
            // re-adds both sets together.
            this.textBoxExName.TextChanged  += new EventHandler(this.ParameterInputChanged);
            this.textBoxExX1.TextChanged    += new EventHandler(this.ParameterInputChanged);
            this.textBoxExY1.TextChanged    += new EventHandler(this.ParameterInputChanged);
            this.textBoxExX2.TextChanged    += new EventHandler(this.ParameterInputChanged);
            this.textBoxExY2.TextChanged    += new EventHandler(this.ParameterInputChanged);

        }


        /// <summary>
        /// Der SubItem wurde angeklickt.
        /// War das Item bereits ausgewählt, wird die Bearbeitung
        /// der Zelle gestartet.
        /// </summary>
        /// <param name="sender">Das auslösende Steuerelement</param>
        /// <param name="e">Die Eventargs.</param>
        private void listViewExExtSignals_SubItemClicked(object sender, De.Selmerex.List.SubItemEventArgs e) {          
            // Editing starts only when an editor exists for the clicked column and the row was
            // already the selected one; e.g. a first click on row 3 only stores 3, and a second
            // click on a cell of row 3 opens its editor.
            if (this.myControls.Count > e.SubItem && this.mySelectedItem == e.Item.Index) 
            {    
                if (this.myControls[e.SubItem] != null) 
                {
                    this.listViewExExtRestrictedAreayList.StartEditing((Control)this.myControls[e.SubItem], e.Item, e.SubItem);
                }
            }
            // Stored after the check so the comparison above sees the previous click.
            this.mySelectedItem = e.Item.Index;                  
        }
             

        /// <summary>
        /// Der Check-Status wurde geändert.
        /// </summary>
        /// <param name="sender">Das auslösende Steuerelement</param>
        /// <param name="e">Die Eventargs.</param>
        private void listViewExExtSignals_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e) {
            // A check change on any row rewrites the On flag of every area, not only the changed
            // one.
            this.UpdateCheckedRestrictedArea();
        }
        

        /// <summary>
        /// Eine Zelle hat die Eingabe beendet.
        /// </summary>
        /// <param name="sender">Das auslösende Steuerelement</param>
        /// <param name="e">Die Eventargs.</param>
        private void listViewExExtSignals_SubItemEndEditing(object sender, De.Selmerex.List.SubItemEndEditingEventArgs e) 
        {
            // Only rows still inside the list are copied back; an index of -1 or past the end is
            // ignored.
            if (e.Item.Index != -1 && e.Item.Index < this.listViewExExtRestrictedAreayList.Items.Count) 
            {
                this.UpdateRestrictedArea(e.Item.Index);
            }
        }


        /// <summary>
        /// Übernimmt die Daten des angezeigten Items in den Sperrbereich
        /// </summary>
        /// <param name="aIndex">Der Index des angezeigten Items</param>
        private void UpdateRestrictedArea(int aIndex) 
        {
            De.Selmerex.SMC4D.Settings.RestrictedArea myArea;
            // Row and area share an index, so the row index picks the area directly.
            myArea = (De.Selmerex.SMC4D.Settings.RestrictedArea) this.myParent.Document.Settings.SMC.RestrictedArea.Area[aIndex];
                     
            // The name comes from column 1; the On flag set below comes from the row's checkbox,
            // not from a cell.
            myArea.Text = this.listViewExExtRestrictedAreayList.Items[aIndex].SubItems[1].Text;   
            // Double.Parse uses the current culture, as does the ToString CreateItem used to fill
            // these cells, so the decimal separator in the cells matches what parsing expects.
            myArea.X1   = Double.Parse(this.listViewExExtRestrictedAreayList.Items[aIndex].SubItems[2].Text);     
            myArea.Y1   = Double.Parse(this.listViewExExtRestrictedAreayList.Items[aIndex].SubItems[3].Text);      
            myArea.X2   = Double.Parse(this.listViewExExtRestrictedAreayList.Items[aIndex].SubItems[4].Text);      
            myArea.Y2   = Double.Parse(this.listViewExExtRestrictedAreayList.Items[aIndex].SubItems[5].Text);      
            myArea.On   = this.listViewExExtRestrictedAreayList.Items[aIndex].Checked;
            
            // The flag columns hold localized Yes or No text, so a cell counts as set only when it
            // equals this resource string exactly.
            String myYes  = myParent.Document.GetResourceString("cncGraF_Yes");

            // Allow is rebuilt from zero, so the first match may assign 2 directly and the rest OR
            // their bit in; columns 6 to 10 map to 2, 4, 16, 32 and 8. E.g. Yes in columns 6 and 9
            // gives 2 | 32 = 34.
            myArea.Allow = 0;
            if (this.listViewExExtRestrictedAreayList.Items[aIndex].SubItems[6].Text.Equals(myYes)) {
                myArea.Allow           = 2;
            }

            if (this.listViewExExtRestrictedAreayList.Items[aIndex].SubItems[7].Text.Equals(myYes)) {
                myArea.Allow          |= 4;
            }

            if (this.listViewExExtRestrictedAreayList.Items[aIndex].SubItems[8].Text.Equals(myYes)) {
                myArea.Allow          |= 16;
            }

            if (this.listViewExExtRestrictedAreayList.Items[aIndex].SubItems[9].Text.Equals(myYes)) {
                myArea.Allow          |= 32;
            }

            if (this.listViewExExtRestrictedAreayList.Items[aIndex].SubItems[10].Text.Equals(myYes)) {
                myArea.Allow          |= 8;
            }

            // Redraws so the view shows the changed area at once.
            this.myParent.Document.CncEditor.View.Redraw();
        }


        /// <summary>
        /// Übernimmt den Check-Status der Items in die Bereiche
        /// </summary>       
        private void UpdateCheckedRestrictedArea() 
        {
            // Walks rows and areas in step; this relies on the Area list holding at least as many
            // entries as the list has rows.
            int aIndex = 0;
            foreach (System.Windows.Forms.ListViewItem myItem in this.listViewExExtRestrictedAreayList.Items ) 
            {
                ((De.Selmerex.SMC4D.Settings.RestrictedArea)this.myParent.Document.Settings.SMC.RestrictedArea.Area[aIndex++]).On = myItem.Checked;                
            }
     
            this.myParent.Document.CncEditor.View.Redraw();
        }



        /// <summary>
        /// Erstellt die Liste
        /// </summary>
        private void CreateListView() {
            // One row per stored area, appended in Area order, which sets up the row-to-area index
            // pairing the other methods rely on.
            foreach (De.Selmerex.SMC4D.Settings.RestrictedArea myRestrictedArea in this.myParent.Document.Settings.SMC.RestrictedArea.Area ) 
            {
                this.listViewExExtRestrictedAreayList.Items.Add(this.CreateItem(myRestrictedArea));
            }
        }


        /// <summary>
        /// Erstellt die ListViewItems
        /// </summary> 
        private System.Windows.Forms.ListViewItem CreateItem(De.Selmerex.SMC4D.Settings.RestrictedArea aRestrictedArea) {
            // Sub-item 0 is the item itself and stays empty; it sits under the On column and
            // carries only the checkbox.
            System.Windows.Forms.ListViewItem myListViewItem = new ListViewItem();
            myListViewItem.Checked = aRestrictedArea.On;
            // Cells 1 to 5 hold the name and the corner points X1, Y1, X2, Y2 as text in the
            // current culture.
            myListViewItem.SubItems.Add(aRestrictedArea.Text);
            myListViewItem.SubItems.Add(aRestrictedArea.X1.ToString());
            myListViewItem.SubItems.Add(aRestrictedArea.Y1.ToString());
            myListViewItem.SubItems.Add(aRestrictedArea.X2.ToString());
            myListViewItem.SubItems.Add(aRestrictedArea.Y2.ToString());
                           
            // Columns 6 to 10 show Yes or No for the Allow masks 2, 4, 16, 32 and 8, in that
            // order, the same order UpdateRestrictedArea and Parameter_CheckedChanged use when
            // reading them back; every mask fits in the byte cast.
            if (De.Selmerex.SMC4D.Basics.ControlByte.IsOne(2, (byte)aRestrictedArea.Allow))
            {                      
                myListViewItem.SubItems.Add(myParent.Document.GetResourceString("cncGraF_Yes"));
            }
            else { 
                myListViewItem.SubItems.Add(myParent.Document.GetResourceString("cncGraF_No"));
            }

            if (De.Selmerex.SMC4D.Basics.ControlByte.IsOne(4, (byte)aRestrictedArea.Allow))
            {
                myListViewItem.SubItems.Add(myParent.Document.GetResourceString("cncGraF_Yes"));
            }
            else
            {
                myListViewItem.SubItems.Add(myParent.Document.GetResourceString("cncGraF_No"));
            }

            if (De.Selmerex.SMC4D.Basics.ControlByte.IsOne(16, (byte)aRestrictedArea.Allow))
            {
                myListViewItem.SubItems.Add(myParent.Document.GetResourceString("cncGraF_Yes"));
            }
            else
            {
                myListViewItem.SubItems.Add(myParent.Document.GetResourceString("cncGraF_No"));
            }

            if (De.Selmerex.SMC4D.Basics.ControlByte.IsOne(32, (byte)aRestrictedArea.Allow))
            {
                myListViewItem.SubItems.Add(myParent.Document.GetResourceString("cncGraF_Yes"));
            }
            else
            {
                myListViewItem.SubItems.Add(myParent.Document.GetResourceString("cncGraF_No"));
            }

            if (De.Selmerex.SMC4D.Basics.ControlByte.IsOne(8, (byte)aRestrictedArea.Allow))
            {
                myListViewItem.SubItems.Add(myParent.Document.GetResourceString("cncGraF_Yes"));
            }
            else
            {
                myListViewItem.SubItems.Add(myParent.Document.GetResourceString("cncGraF_No"));
            }

            return myListViewItem;        
        }


        /// <summary>
        /// Übernimmt die aktuelle Position als ersten Eckpunkt
        /// </summary>
        private void buttonSetX1_Click(object sender, EventArgs e) 
        {
            // Copies the current absolute X and Y rounded to three decimals, e.g. 12.34567 becomes
            // "12.346"; with a row selected, the TextChanged handler then writes them straight
            // into that area.
            this.textBoxExX1.Text = Math.Round(this.myParent.Document.CoordinateAdmin.GetAbsolutX(), 3).ToString();
            this.textBoxExY1.Text = Math.Round(this.myParent.Document.CoordinateAdmin.GetAbsolutY(), 3).ToString();
        }

        
        /// <summary>
        /// Übernimmt die aktuelle Position als zweiten Eckpunkt
        /// </summary>
        private void buttonSetX2_Click(object sender, EventArgs e) 
        {
            // Same as the first corner, but fills X2 and Y2.
            this.textBoxExX2.Text = Math.Round(this.myParent.Document.CoordinateAdmin.GetAbsolutX(), 3).ToString();
            this.textBoxExY2.Text = Math.Round(this.myParent.Document.CoordinateAdmin.GetAbsolutY(), 3).ToString();
        }



        /// <summary>
        /// Fügt einen neuen Bereich hinzu
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e) 
        {
            // A FormatException from parsing ends the click without redraw; since parsing runs
            // before either Add, nothing is appended to the settings or to the list.
            try {
                this.AddNewRestrictedArea();
            } catch (FormatException) {
                return;
            }
            this.myParent.Document.CncEditor.View.Redraw();
        }


        /// <summary>
        /// Anlegen eines neuen Bereich
        /// </summary>
        private void AddNewRestrictedArea() {
            // New areas start switched on.
            De.Selmerex.SMC4D.Settings.RestrictedArea myRestrictedArea = new De.Selmerex.SMC4D.Settings.RestrictedArea();
            myRestrictedArea.On     = true;
            myRestrictedArea.Text   = this.textBoxExName.Text;
            // Each coordinate must parse as a double in the current culture, or buttonAdd_Click
            // abandons the whole add.
            myRestrictedArea.X1     = Double.Parse(this.textBoxExX1.Text);
            myRestrictedArea.Y1     = Double.Parse(this.textBoxExY1.Text);
            myRestrictedArea.X2     = Double.Parse(this.textBoxExX2.Text);
            myRestrictedArea.Y2     = Double.Parse(this.textBoxExY2.Text);

            // The first flag assigns 2 instead of OR-ing, and each later checkbox ORs its bit in;
            // with AdvanceMove, Milling and MoveTo checked this gives 2 | 4 | 8 = 14.
            if (this.checkBoxAdvanceMove.Checked) {
                myRestrictedArea.Allow                = 2;
            }

            if (this.checkBoxMilling.Checked) {
                myRestrictedArea.Allow               |= 4;
            }

            if (this.checkBoxToolChange.Checked) {
                myRestrictedArea.Allow               |= 16;
            }

            if (this.checkBoxToolMeasure.Checked) {
                myRestrictedArea.Allow               |= 32;
            }

            if (this.checkBoxMoveTo.Checked) {
                myRestrictedArea.Allow               |= 8;
            }

            // Appended to both lists last, so the new row's index equals the new area's index.
            this.myParent.Document.Settings.SMC.RestrictedArea.Area.Add(myRestrictedArea);
            this.listViewExExtRestrictedAreayList.Items.Add(this.CreateItem(myRestrictedArea));
        }



        /// <summary>
        /// Löscht den ausgewählten Bereich
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e) {

            if (this.listViewExExtRestrictedAreayList.SelectedItems.Count > 0) {
                // The index is taken before removal, because the item no longer has a list
                // position once it is removed.
                int myIndex = this.listViewExExtRestrictedAreayList.SelectedItems[0].Index;
                this.listViewExExtRestrictedAreayList.Items.Remove(this.listViewExExtRestrictedAreayList.SelectedItems[0]);
                // Selection moves to the row that slid into the removed place, or to the new last
                // row; of five rows, deleting row 2 selects the former row 3, now at 2, and
                // deleting row 4 selects row 3.
                if (this.listViewExExtRestrictedAreayList.Items.Count > 0) {
                    if (myIndex < this.listViewExExtRestrictedAreayList.Items.Count) {                    
                        this.listViewExExtRestrictedAreayList.Items[myIndex].Selected = true;
                    } else {
                        this.listViewExExtRestrictedAreayList.Items[this.listViewExExtRestrictedAreayList.Items.Count -1].Selected = true; 
                    }
                }

                // The same captured index removes the matching area, keeping rows and areas
                // paired.
                this.myParent.Document.Settings.SMC.RestrictedArea.Area.RemoveAt(myIndex);
                this.myParent.Document.CncEditor.View.Redraw();
            }
        }

        /// <summary>
        /// Setzt die Eingabefelder für einen neuen Bereich zurück
        /// </summary>
        private void buttonNew_Click(object sender, EventArgs e) 
        {
            // Clearing the selection first means ParameterInputChanged and
            // Parameter_CheckedChanged find no selected row while the fields below are reset, so
            // no stored area is overwritten.
            this.listViewExExtRestrictedAreayList.SelectedItems.Clear();
            this.textBoxExName.Text = "Sample";
            this.textBoxExX1.Text   = "0";
            this.textBoxExY1.Text   = "0";
            this.textBoxExX2.Text   = "0";
            this.textBoxExY2.Text   = "0";

            this.checkBoxAdvanceMove.Checked    = false;
            this.checkBoxMilling.Checked        = false;
            this.checkBoxToolChange.Checked     = false;
            this.checkBoxToolMeasure.Checked    = false;
            this.checkBoxMoveTo.Checked         = false;
        }



        /// <summary>
        /// Zeigt die Daten des ausgewählten Bereichs in den Eingabefeldern an
        /// </summary>
        private void listViewExExtSignals_SelectedIndexChanged(object sender, EventArgs e) {
            // Acts only when exactly one row is selected; a cleared selection gives zero and is
            // ignored.
            if (this.listViewExExtRestrictedAreayList.SelectedItems.Count == 1) 
            {
                this.listViewExExtRestrictedAreayList.Focus();
                System.Windows.Forms.ListViewItem                   myListViewItem = this.listViewExExtRestrictedAreayList.SelectedItems[0];
                De.Selmerex.SMC4D.Settings.RestrictedArea              myArea         = (De.Selmerex.SMC4D.Settings.RestrictedArea)this.myParent.Document.Settings.SMC.RestrictedArea.Area[this.listViewExExtRestrictedAreayList.SelectedItems[0].Index];
                // Handlers are detached while the panel is filled, so setting the text boxes and
                // checkboxes does not fire ParameterInputChanged or Parameter_CheckedChanged once
                // per field.
                this.EventOn(false);                
                
                this.textBoxExName.Text = myListViewItem.SubItems[1].Text;
                this.textBoxExX1.Text   = myListViewItem.SubItems[2].Text;
                this.textBoxExY1.Text   = myListViewItem.SubItems[3].Text;
                this.textBoxExX2.Text   = myListViewItem.SubItems[4].Text;
                this.textBoxExY2.Text   = myListViewItem.SubItems[5].Text;

                // Writes the row's texts back into the area; a value that does not parse stops the
                // copy at that field, and the error is dropped.
                try {
                    myArea.Text   = this.textBoxExName.Text;
                    myArea.X1     = Double.Parse(this.textBoxExX1.Text);
                    myArea.Y1     = Double.Parse(this.textBoxExY1.Text);
                    myArea.X2     = Double.Parse(this.textBoxExX2.Text);
                    myArea.Y2     = Double.Parse(this.textBoxExY2.Text);
                } catch {
                }

                string   myYes  = myParent.Document.GetResourceString("cncGraF_Yes");
                // Each checkbox is checked when its column holds the localized Yes, in the same
                // column order CreateItem uses.
                this.checkBoxAdvanceMove.Checked    = myListViewItem.SubItems[6].Text.Equals(myYes);
                this.checkBoxMilling.Checked        = myListViewItem.SubItems[7].Text.Equals(myYes);
                this.checkBoxToolChange.Checked     = myListViewItem.SubItems[8].Text.Equals(myYes);
                this.checkBoxToolMeasure.Checked    = myListViewItem.SubItems[9].Text.Equals(myYes);
                this.checkBoxMoveTo.Checked         = myListViewItem.SubItems[10].Text.Equals(myYes);

                // Re-attaches exactly what the false call removed, so each handler stays attached
                // once.
                this.EventOn(true);

                this.myParent.Document.CncEditor.View.Redraw();
            }
        }

        
        /// <summary>
        /// Schaltet die Eventhandler ein oder aus
        /// </summary>
        /// <param name="aOn">true zum Einschalten, false zum Ausschalten</param>
        private void EventOn(bool aOn) 
        {
            // Calls must alternate false then true; two true calls in a row would attach each
            // handler twice and run it twice per change.
            if (aOn) 
            {
                this.textBoxExName.TextChanged              += new EventHandler(this.ParameterInputChanged);
                this.textBoxExX1.TextChanged                += new EventHandler(this.ParameterInputChanged);
                this.textBoxExY1.TextChanged                += new EventHandler(this.ParameterInputChanged);
                this.textBoxExX2.TextChanged                += new EventHandler(this.ParameterInputChanged);
                this.textBoxExY2.TextChanged                += new EventHandler(this.ParameterInputChanged);
                this.checkBoxAdvanceMove.CheckedChanged     += new EventHandler(this.Parameter_CheckedChanged);
                this.checkBoxMilling.CheckedChanged         += new EventHandler(this.Parameter_CheckedChanged);
                this.checkBoxToolChange.CheckedChanged      += new EventHandler(this.Parameter_CheckedChanged);
                this.checkBoxToolMeasure.CheckedChanged     += new EventHandler(this.Parameter_CheckedChanged);
                this.checkBoxMoveTo.CheckedChanged          += new EventHandler(this.Parameter_CheckedChanged);
            } 
            else 
            {
                this.textBoxExName.TextChanged          -= new EventHandler(this.ParameterInputChanged);
                this.textBoxExX1.TextChanged            -= new EventHandler(this.ParameterInputChanged);
                this.textBoxExY1.TextChanged            -= new EventHandler(this.ParameterInputChanged);
                this.textBoxExX2.TextChanged            -= new EventHandler(this.ParameterInputChanged);
                this.textBoxExY2.TextChanged            -= new EventHandler(this.ParameterInputChanged);
                this.checkBoxAdvanceMove.CheckedChanged -= new EventHandler(this.Parameter_CheckedChanged);
                this.checkBoxMilling.CheckedChanged     -= new EventHandler(this.Parameter_CheckedChanged);
                this.checkBoxToolChange.CheckedChanged  -= new EventHandler(this.Parameter_CheckedChanged);
                this.checkBoxToolMeasure.CheckedChanged -= new EventHandler(this.Parameter_CheckedChanged);
                this.checkBoxMoveTo.CheckedChanged      -= new EventHandler(this.Parameter_CheckedChanged);
            }

        }

               
        
        /// <summary>
        /// Mirrors the text boxes into the selected area and its row on each text change; the index
        /// check skips a selected row that has no matching area.
        /// </summary>
        private void ParameterInputChanged(object sender, EventArgs e) {
            if (this.listViewExExtRestrictedAreayList.SelectedItems.Count == 1 &&
                this.listViewExExtRestrictedAreayList.SelectedItems[0].Index < this.myParent.Document.Settings.SMC.RestrictedArea.Area.Count ) 
            {          
                De.Selmerex.SMC4D.Settings.RestrictedArea myArea;
                myArea = (De.Selmerex.SMC4D.Settings.RestrictedArea) this.myParent.Document.Settings.SMC.RestrictedArea.Area[this.listViewExExtRestrictedAreayList.SelectedItems[0].Index];
                
                string    myYes  = myParent.Document.GetResourceString("cncGraF_Yes");
                System.Windows.Forms.ListViewItem myListViewItem = this.listViewExExtRestrictedAreayList.SelectedItems[0];

                // Fields are written in the order Text, X1, Y1, X2, Y2, area before cell; a parse
                // failure stops there, e.g. X1 "1a" leaves the name updated but X1 to Y2 unchanged
                // in both the area and the row.
                try {
                    myArea.Text                         = this.textBoxExName.Text;
                    myListViewItem.SubItems[1].Text     = this.textBoxExName.Text;

                    myArea.X1                           = Double.Parse(this.textBoxExX1.Text);
                    myListViewItem.SubItems[2].Text     = this.textBoxExX1.Text;

                    myArea.Y1                           = Double.Parse(this.textBoxExY1.Text);
                    myListViewItem.SubItems[3].Text     = this.textBoxExY1.Text;

                    myArea.X2                           = Double.Parse(this.textBoxExX2.Text);
                    myListViewItem.SubItems[4].Text     = this.textBoxExX2.Text;

                    myArea.Y2                           = Double.Parse(this.textBoxExY2.Text);
                    myListViewItem.SubItems[5].Text     = this.textBoxExY2.Text;
                } catch {
                }

                // Redraws even when parsing stopped early.
                this.myParent.Document.CncEditor.View.Redraw();
            }           
        }
        
        
        /// <summary>
        /// Rebuilds the selected area's Allow from all five checkboxes whenever any one changes,
        /// and sets each flag column to the localized Yes or No.
        /// </summary>
        private void Parameter_CheckedChanged(object sender, EventArgs e) 
        {
            if (this.listViewExExtRestrictedAreayList.SelectedItems.Count == 1 &&
                this.listViewExExtRestrictedAreayList.SelectedItems[0].Index < this.myParent.Document.Settings.SMC.RestrictedArea.Area.Count ) 
            {                
                De.Selmerex.SMC4D.Settings.RestrictedArea myArea;
                myArea = (De.Selmerex.SMC4D.Settings.RestrictedArea) this.myParent.Document.Settings.SMC.RestrictedArea.Area[this.listViewExExtRestrictedAreayList.SelectedItems[0].Index];
                // Reset to zero so an unchecked box clears its bit; the first checkbox may then
                // assign 2 directly.
                myArea.Allow = 0;

                string    myYes  = myParent.Document.GetResourceString("cncGraF_Yes");
                System.Windows.Forms.ListViewItem myListViewItem = this.listViewExExtRestrictedAreayList.SelectedItems[0];             

                if (this.checkBoxAdvanceMove.Checked) 
                {
                    myArea.Allow                        = 2;
                    myListViewItem.SubItems[6].Text    = this.myParent.Document.GetResourceString("cncGraF_Yes");
                }
                else
                {
                    myListViewItem.SubItems[6].Text = this.myParent.Document.GetResourceString("cncGraF_No");
                }


                if (this.checkBoxMilling.Checked) {
                    myArea.Allow                       |= 4;
                    myListViewItem.SubItems[7].Text    = this.myParent.Document.GetResourceString("cncGraF_Yes");
                } else
                {
                    myListViewItem.SubItems[7].Text = this.myParent.Document.GetResourceString("cncGraF_No");
                }

                if (this.checkBoxToolChange.Checked) {
                    myArea.Allow                       |= 16;
                    myListViewItem.SubItems[8].Text    = this.myParent.Document.GetResourceString("cncGraF_Yes");
                } else
                {
                    myListViewItem.SubItems[8].Text = this.myParent.Document.GetResourceString("cncGraF_No");
                }

                if (this.checkBoxToolMeasure.Checked) {
                    myArea.Allow                       |= 32;
                    myListViewItem.SubItems[9].Text    = this.myParent.Document.GetResourceString("cncGraF_Yes");
                } else
                {
                    myListViewItem.SubItems[9].Text = this.myParent.Document.GetResourceString("cncGraF_No");
                }

                // MoveTo ORs in 8 and feeds column 10; e.g. AdvanceMove, ToolChange and MoveTo
                // checked give 2 | 16 | 8 = 26.
                if (this.checkBoxMoveTo.Checked) {
                    myArea.Allow                       |= 8;
                    myListViewItem.SubItems[10].Text   =  this.myParent.Document.GetResourceString("cncGraF_Yes");
                } else
                {
                    myListViewItem.SubItems[10].Text = this.myParent.Document.GetResourceString("cncGraF_No");
                }

                // Redraws so the changed flags are shown.
                this.myParent.Document.CncEditor.View.Redraw();
            }     
        }
    }
}
