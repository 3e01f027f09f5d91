/*
 * Connects the form's controls to their handlers: the toolbar buttons, the tree view, the timer,
 * three data grids, and the masked text boxes, check boxes, combo boxes and labels on each tab,
 * most with a hover and leave pair that shows and hides a tooltip. Many controls share one
 * handler, so one method serves the same job across several boxes. The Move and Resize handlers
 * hide the custom tooltip whenever the form's geometry changes. LoadConfigFile asks for an XML
 * file, starting on the first logger's drive or the desktop, saves its folder to the settings
 * file, then hands the path to RunLoadDataSet.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.ComponentModel;
using CANvas.Base;
using CANvas.Utilities.DataObjects;
using CANvas.Utilities.PublicFunctions;
using CANvas.Utilities.CommonEvents;
using System.Threading;
using Timer = System.Windows.Forms.Timer;
using System.IO;

namespace CANvas.Configuration
{
    public partial class FormCustomID : CANvasForm
    {
        /// <summary>
        /// Must run once, after every referenced control and the timer exist; otherwise a
        /// subscription throws NullReferenceException. Events keep every delegate added with +=, so
        /// a second call would attach each handler again and run it twice per event.
        /// </summary>
        private void Set_CustomIDform_Events()
        {
            //Events 
            //Move event for the form when you move the form
            Move += new System.EventHandler(this.FormCustomID_Move);
            //Resize event for the form when you resize the form
            Resize += new System.EventHandler(this.FormCustomID_Resize);

            // Hovering the tree hides any tooltip left up by another control, since the tree has
            // no tooltip of its own here.
            treeView1.MouseHover += new EventHandler(this.ControlToolTip_Hide);
            // The tree and the tab control send key presses to the same form-level KeyDown
            // handler, so a shortcut works whichever of them has focus.
            treeView1.KeyDown += new KeyEventHandler(this.FormCustomID_KeyDown);
            treeView1.AfterSelect += new TreeViewEventHandler(this.TreeView1_AfterSelect);

            // The timer is System.Windows.Forms.Timer through the alias above, so Tick is raised
            // on the UI thread and its handler can touch controls directly.
            timer.Tick += new EventHandler(this.Timer_Tick_EventHandler);


            // The toolbar buttons are wired by their generated names, so the handler name is the
            // only clue to what each button does.
            toolStripButton9.Click += new EventHandler(this.Load_Click);
            toolStripButton14.Click += new EventHandler(this.CreateConfigFile_Click);
            toolStripButton11.Click += new EventHandler(this.Eject_Click);
            toolStripComboBox1.SelectedIndexChanged += new EventHandler(this.Model_ComboBox_SelectedIndexChanged);
            toolStripButton7.Click += new EventHandler(this.HomeButton_Click);
            toolStripButton4.Click += new EventHandler(this.PreviewLogFile_Click);
            // DrawItem is only raised when the tab control's DrawMode is an owner-draw mode; the
            // shared CommonEvents handler then paints every tab header.
            tabControl1.DrawItem += new DrawItemEventHandler(CommonEvents.TabControl_DrawItem);
            // The tab control gets both KeyDown and KeyUp, so the form can track a key held down
            // and released while the tabs have focus.
            tabControl1.KeyDown += new KeyEventHandler(this.FormCustomID_KeyDown);
            tabControl1.KeyUp += new KeyEventHandler(this.FormCustomID_KeyUp);
            // BindingNavigator sets its delete button's Enabled property itself as the bound list
            // changes, so this handler follows that state instead of checking the list directly.
            bindingNavigatorDeleteItem.EnabledChanged += new EventHandler(this.BindingNavigatorDeleteItem_EnabledChanged);
            // The row-down, row-up and delete-all buttons are extra toolbar items added next to
            // the navigator's standard add and delete buttons.
            toolStripButton2.Click += new EventHandler(this.BindingNavigator_RowDown_Click);
            toolStripButton3.Click += new EventHandler(this.BindingNavigator_RowUp_Click);
            bindingNavigatorAddNewItem.Click += new EventHandler(this.BindingNavigatorAddNewItem_Click);
            toolStripButton1.Click += new EventHandler(this.BindingNavigator_DeleteAll_Click);
            // Grid 1 reports cell entry, value changes, enabled changes and row adds and removes,
            // so its handlers can track both edits and the number of rows.
            dataGridView1.CellEnter += new DataGridViewCellEventHandler(this.DataGridView1_CellEnter);
            dataGridView1.CellValueChanged += new DataGridViewCellEventHandler(this.DataGridView1_CellValueChanged);
            dataGridView1.EnabledChanged += new EventHandler(this.DataGridView1_EnabledChanged);
            // RowsRemoved and RowsAdded are raised for rows added or removed by code as well as by
            // the user, including when the grid is rebound.
            dataGridView1.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.DataGridView1_RowsRemoved);
            dataGridView1.RowsAdded += new DataGridViewRowsAddedEventHandler(this.DataGridView1_RowsAdded);

            // CellEndEdit comes after the typed value is in the cell; Mono raises CellValidated
            // before it writes the value.
            dataGridView2.CellEndEdit += new DataGridViewCellEventHandler(this.DataGridView2_CellValidated);
            // Grid 2 gets both CellEndEdit, above, and CellValueChanged; CellValueChanged also
            // fires when code sets a value, while CellEndEdit only follows an edit in the grid.
            dataGridView2.CellValueChanged += new DataGridViewCellEventHandler(this.DataGridView2_CellValueChanged);
            dataGridView2.EnabledChanged += new EventHandler(this.DataGridView2_EnabledChanged);
            // Handling DataError stops the grid from showing its default error dialog when a typed
            // or bound value cannot be parsed or formatted.
            dataGridView2.DataError += new DataGridViewDataErrorEventHandler(this.DataGridView2_DataError);
            // CellContentClick and CellContentDoubleClick fire only for clicks on a cell's
            // content, such as a checkbox or button, not anywhere in the cell.
            dataGridView2.CellContentClick += new DataGridViewCellEventHandler(this.DataGridView2_CellContentClick);
            dataGridView2.CellContentDoubleClick += new DataGridViewCellEventHandler(this.DataGridView2_CellContentDoubleClick);

            // CellFormatting changes the shown value and style without changing the stored value;
            // CellPainting can draw the cell itself.
            dataGridView2.CellPainting += new DataGridViewCellPaintingEventHandler(this.DataGridView2_CellPainting);
            dataGridView2.CellFormatting += new DataGridViewCellFormattingEventHandler(this.DataGridView2_CellFormatting);
            // CellEnter and CellLeave pairs on grids 2 and 3 let the form react as the current
            // cell moves, for example to show or hide a hint.
            dataGridView2.CellEnter += new DataGridViewCellEventHandler(this.DataGridView2_CellEnter);
            dataGridView2.CellLeave += new DataGridViewCellEventHandler(this.DataGridView2_CellLeave);

            // Grid 3 has the same paint, format, enter and leave wiring as grid 2, but no
            // CellEndEdit, DataError or content-click handlers.
            dataGridView3.CellValueChanged += new DataGridViewCellEventHandler(this.DataGridView3_CellValueChanged);
            dataGridView3.CellPainting += new DataGridViewCellPaintingEventHandler(this.DataGridView3_CellPainting);
            dataGridView3.CellFormatting += new DataGridViewCellFormattingEventHandler(this.DataGridView3_CellFormatting);
            dataGridView3.CellEnter += new DataGridViewCellEventHandler(this.DataGridView3_CellEnter);
            dataGridView3.CellLeave += new DataGridViewCellEventHandler(this.DataGridView3_CellLeave);

            //checkboxes
            checkBox1.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // Hover shows this check box's tooltip; the MouseLeave handler above hides it again.
            checkBox1.MouseHover += new EventHandler(this.CheckBox1_MouseHover);
            // Click is raised only by a user click, while CheckedChanged is also raised when code
            // sets Checked, so the two handlers can tell a user action from a load.
            checkBox1.Click += new EventHandler(this.CheckBoxLogAll_Click);
            // A CheckBox changes Checked, raising CheckedChanged, before it raises Click.
            checkBox1.CheckedChanged += new EventHandler(this.CheckBoxLogAll_CheckedChanged);
            //Masked textboxes
            maskedTextBox1.Validating += new CancelEventHandler(this.MaskedTextBox_Validating);
            // Validated is only raised if the shared Validating handler above did not set
            // e.Cancel; a cancelled validation keeps focus in the box and skips this.
            maskedTextBox1.Validated += new EventHandler(this.MaskedTextBox1_Validated);
            // Boxes 1 and 2 share one Validating check, and boxes 5 and 6 below use it as well,
            // while each box has its own Validated handler.
            maskedTextBox2.Validating += new CancelEventHandler(this.MaskedTextBox_Validating);
            maskedTextBox2.Validated += new EventHandler(this.MaskedTextBox2_Validated);
            //enter pressed is the same as validate for this textbox
            maskedTextBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(MaskedTextBox1And2_KeyDown);
            //enter pressed is the same as validate for this textbox
            maskedTextBox2.KeyDown += new System.Windows.Forms.KeyEventHandler(MaskedTextBox1And2_KeyDown);
            // Both boxes share one Enter handler, which runs each time either box gets focus.
            maskedTextBox1.Enter += new EventHandler(this.MaskedTextBox1and2_Enter);
            maskedTextBox2.Enter += new EventHandler(this.MaskedTextBox1and2_Enter);



            //Labels 
            maskedTextBox1.MouseLeave += new System.EventHandler(MouseLeave_Title);
            // Boxes 1 and 2 and labels 1 and 3 use MouseLeave_Title on leave instead of
            // ControlToolTip_Hide, which most other controls use.
            maskedTextBox1.MouseHover += new EventHandler(this.MaskedTextBox1_MouseHover);
            maskedTextBox2.MouseLeave += new System.EventHandler(MouseLeave_Title);
            maskedTextBox2.MouseHover += new EventHandler(this.MaskedTextBox2_MouseHover);
            // The labels carry their own hover handlers, so the hint can appear over the caption
            // as well as over the box.
            label1.MouseLeave += new System.EventHandler(this.MouseLeave_Title);
            label1.MouseHover += new EventHandler(this.Label1_MouseHover);
            label3.MouseLeave += new System.EventHandler(this.MouseLeave_Title);
            label3.MouseHover += new EventHandler(this.Label3_MouseHover);


            // Checking checkBox17 is handled as switching range use on or off.
            checkBox17.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            checkBox17.MouseHover += new EventHandler(this.CheckBox17_MouseHover);
            // CheckedChanged also fires when a loaded configuration sets Checked, not just on a
            // user click.
            checkBox17.CheckedChanged += new EventHandler(this.CheckboxUseRanges_CheckedChanged);

            // maskedTextBox7 filters typed characters through MaskedTextBox8_KeyPress, so the two
            // boxes share one key filter.
            maskedTextBox7.KeyPress += new KeyPressEventHandler(this.MaskedTextBox8_KeyPress);
            maskedTextBox7.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // Hover shows this box's tooltip and MouseLeave hides it again.
            maskedTextBox7.MouseHover += new EventHandler(this.MaskedTextBox7_MouseHover);

            label7.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            label7.MouseHover += new EventHandler(this.Label7_MouseHover);
            // Box 7 has its own Validating handler, and a KeyDown handler for keys such as Enter
            // while it has focus.
            maskedTextBox7.Validating += new CancelEventHandler(this.MaskedTextBox7_Validating);
            maskedTextBox7.KeyDown += new System.Windows.Forms.KeyEventHandler(MaskedTextBox7_KeyDown);

            checkBox3.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // Hover shows checkBox3's tooltip, and its CheckedChanged handler treats the box as
            // the cyclic-mode switch.
            checkBox3.MouseHover += new EventHandler(this.CheckBox3_MouseHover);
            // Cyclic mode is switched through CheckedChanged, so setting checkBox3 from code also
            // runs this handler.
            checkBox3.CheckedChanged += new EventHandler(this.CheckBox_CyclicMode_CheckedChanged);

            //Second Tab File Configuration
            toolStripComboBox2.SelectedIndexChanged += new EventHandler(this.ToolStripComboBox2_SelectedIndexChanged);

            // comboBox3 hides its tooltip on leave like most controls and shows its own on hover.
            comboBox3.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            comboBox3.MouseHover += new EventHandler(this.ComboBox3_MouseHover);
            // comboBox3 shares the timestamp-preview handler with comboBoxes 2 and 5 to 8 below,
            // so any of the six changing refreshes the same preview.
            comboBox3.SelectedIndexChanged += new EventHandler(this.ComboBox_TimestampPreview_SelectedIndexChanged);


            // label20 has only a tooltip pair and no other handlers.
            label20.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            label20.MouseHover += new EventHandler(this.Label20_MouseHover);

            // maskedTextBoxes 3, 15, 18 and 19 share one KeyDown and one KeyPress handler, so they
            // accept the same keys, but each has its own Validated handler to store its value.
            maskedTextBox3.KeyDown += new System.Windows.Forms.KeyEventHandler(MaskedTextBox3_KeyDown);
            maskedTextBox3.KeyPress += new KeyPressEventHandler(this.MaskedTextBox3_KeyPress);
            maskedTextBox3.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            maskedTextBox3.MouseHover += new EventHandler(this.MaskedTextBox3_MouseHover);
            // Validated fires after focus leaves the box and validation succeeds, not on each
            // keystroke.
            maskedTextBox3.Validated += new EventHandler(this.MaskedTextBox3_Validated);

            maskedTextBox15.KeyDown += new System.Windows.Forms.KeyEventHandler(MaskedTextBox3_KeyDown);
            maskedTextBox15.KeyPress += new KeyPressEventHandler(this.MaskedTextBox3_KeyPress);
            maskedTextBox15.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            maskedTextBox15.MouseHover += new EventHandler(this.MaskedTextBox15_MouseHover);
            // Box 15 stores its value through its own Validated handler but uses box 3's key
            // filters.
            maskedTextBox15.Validated += new EventHandler(this.MaskedTextBox15_Validated);

            maskedTextBox18.KeyDown += new System.Windows.Forms.KeyEventHandler(MaskedTextBox3_KeyDown);
            maskedTextBox18.KeyPress += new KeyPressEventHandler(this.MaskedTextBox3_KeyPress);
            maskedTextBox18.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            maskedTextBox18.MouseHover += new EventHandler(this.MaskedTextBox18_MouseHover);
            // Box 18 is wired the same way: shared key handlers from box 3, its own hover tooltip
            // and Validated handler.
            maskedTextBox18.Validated += new EventHandler(this.MaskedTextBox18_Validated);

            maskedTextBox19.KeyPress += new KeyPressEventHandler(this.MaskedTextBox3_KeyPress);
            maskedTextBox19.KeyDown += new System.Windows.Forms.KeyEventHandler(MaskedTextBox3_KeyDown);
            maskedTextBox19.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            maskedTextBox19.MouseHover += new EventHandler(this.MaskedTextBox19_MouseHover);
            // Box 19 follows the same pattern, with KeyPress subscribed before KeyDown here; the
            // order only matters within a single event.
            maskedTextBox19.Validated += new EventHandler(this.MaskedTextBox19_Validated);

            label5.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // Labels 5, 37, 41 and 43 reuse the hover handlers of boxes 3, 15, 18 and 19, so the
            // caption and its box show the same tooltip.
            label5.MouseHover += new EventHandler(this.MaskedTextBox3_MouseHover);

            label37.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // label37 shows the same tooltip as maskedTextBox15.
            label37.MouseHover += new EventHandler(this.MaskedTextBox15_MouseHover);

            label41.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // label41 shows the same tooltip as maskedTextBox18.
            label41.MouseHover += new EventHandler(this.MaskedTextBox18_MouseHover);

            label43.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // label43 shows the same tooltip as maskedTextBox19.
            label43.MouseHover += new EventHandler(this.MaskedTextBox19_MouseHover);

            // Check boxes 5 to 10 all call DataFields_update, so the handler runs once for each
            // box whose Checked value changes, whether from a click or from code.
            checkBox5.CheckedChanged += new EventHandler(this.DataFields_update);
            checkBox5.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // Hover shows checkBox5's tooltip and MouseLeave hides it.
            checkBox5.MouseHover += new EventHandler(this.CheckBox5_MouseHover);

            checkBox6.CheckedChanged += new EventHandler(this.DataFields_update);
            checkBox6.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // checkBox6 pairs DataFields_update with its own tooltip.
            checkBox6.MouseHover += new EventHandler(this.CheckBox6_MouseHover);

            checkBox7.CheckedChanged += new EventHandler(this.DataFields_update);
            checkBox7.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // checkBox7 has the same wiring.
            checkBox7.MouseHover += new EventHandler(this.CheckBox7_MouseHover);

            checkBox8.CheckedChanged += new EventHandler(this.DataFields_update);
            checkBox8.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // checkBox8 has the same wiring.
            checkBox8.MouseHover += new EventHandler(this.CheckBox8_MouseHover);

            checkBox9.CheckedChanged += new EventHandler(this.DataFields_update);
            checkBox9.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // checkBox9 has the same wiring.
            checkBox9.MouseHover += new EventHandler(this.CheckBox9_MouseHover);

            checkBox10.CheckedChanged += new EventHandler(this.DataFields_update);
            checkBox10.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // checkBox10 is the sixth box sharing DataFields_update.
            checkBox10.MouseHover += new EventHandler(this.CheckBox10_MouseHover);

            // The five combo boxes 2 and 5 to 8 feed the same preview handler as comboBox3;
            // SelectedIndexChanged is also raised when code sets SelectedIndex.
            comboBox2.SelectedIndexChanged += new EventHandler(this.ComboBox_TimestampPreview_SelectedIndexChanged);
            comboBox5.SelectedIndexChanged += new EventHandler(this.ComboBox_TimestampPreview_SelectedIndexChanged);
            comboBox6.SelectedIndexChanged += new EventHandler(this.ComboBox_TimestampPreview_SelectedIndexChanged);
            comboBox7.SelectedIndexChanged += new EventHandler(this.ComboBox_TimestampPreview_SelectedIndexChanged);
            // comboBox8 is the last of the six combo boxes that share the preview handler.
            comboBox8.SelectedIndexChanged += new EventHandler(this.ComboBox_TimestampPreview_SelectedIndexChanged);

            // Each of these combo boxes is paired with a caption label; the box and the label have
            // separate hover handlers.
            comboBox2.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            comboBox2.MouseHover += new EventHandler(this.ComboBox2_MouseHover);
            label9.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // label9 is comboBox2's caption and has its own hover tooltip.
            label9.MouseHover += new EventHandler(this.Label9_MouseHover);

            comboBox5.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            comboBox5.MouseHover += new EventHandler(this.ComboBox5_MouseHover);
            label10.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // label10 is comboBox5's caption.
            label10.MouseHover += new EventHandler(this.Label10_MouseHover);

            comboBox6.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            comboBox6.MouseHover += new EventHandler(this.ComboBox6_MouseHover);
            label11.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // label11 is comboBox6's caption.
            label11.MouseHover += new EventHandler(this.Label11_MouseHover);

            comboBox7.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            comboBox7.MouseHover += new EventHandler(this.ComboBox7_MouseHover);
            label12.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // label12 is comboBox7's caption.
            label12.MouseHover += new EventHandler(this.Label12_MouseHover);

            comboBox8.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            comboBox8.MouseHover += new EventHandler(this.ComboBox8_MouseHover);
            label13.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // label13 is comboBox8's caption.
            label13.MouseHover += new EventHandler(this.Label13_MouseHover);

            // The three numeric inputs show their tooltip when they get focus, not on hover, and
            // hide it on Leave.
            numericUpDown1.Enter += new EventHandler(this.NumericUpDown1_Enter);
            numericUpDown2.Enter += new EventHandler(this.NumericUpDown2_Enter);
            numericUpDown3.Enter += new EventHandler(this.NumericUpDown3_Enter);
            // Leave is raised when focus moves to another control, so the hint stays up for as
            // long as the input has focus.
            numericUpDown1.Leave += new EventHandler(this.ControlToolTip_Hide);
            numericUpDown2.Leave += new EventHandler(this.ControlToolTip_Hide);
            numericUpDown3.Leave += new EventHandler(this.ControlToolTip_Hide);

            maskedTextBox4.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            maskedTextBox4.MouseHover += new EventHandler(this.MaskedTextBox4_MouseHover);
            // maskedTextBox4 has no key filter, only a tooltip and a Validated handler.
            maskedTextBox4.Validated += new EventHandler(this.MaskedTextBox4_Validated);

            // checkBox2 has its own CheckedChanged handler separate from the shared
            // DataFields_update.
            checkBox2.CheckedChanged += new EventHandler(this.CheckBox2_CheckedChanged);
            checkBox2.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            checkBox2.MouseHover += new EventHandler(this.CheckBox2_MouseHover);

            label14.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // Labels 14 and 15 have tooltips only.
            label14.MouseHover += new EventHandler(this.Label14_MouseHover);
            label15.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            label15.MouseHover += new EventHandler(this.Label15_MouseHover);

            // checkBox21 has its own CheckedChanged handler and tooltip.
            checkBox21.CheckedChanged += new EventHandler(this.CheckBox21_CheckedChanged);
            checkBox21.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            checkBox21.MouseHover += new EventHandler(this.CheckBox21_MouseHover);

            maskedTextBox20.Validated += new EventHandler(this.MaskedTextBox20_Validated);
            // maskedTextBox20 uses the shared KeyDown suppressor with the device TX boxes below,
            // plus its own KeyPress filter.
            maskedTextBox20.KeyDown += new KeyEventHandler(this.MaskedTextBox_KeyDown_Suppress);
            maskedTextBox20.KeyPress += new KeyPressEventHandler(this.MaskedTextBox20_KeyPress);
            // Hover shows box 20's tooltip and MouseLeave hides it.
            maskedTextBox20.MouseHover += new EventHandler(this.MaskedTextBox20_MouseHover);
            maskedTextBox20.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);

            label45.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // label45 reuses box 20's hover handler, so the caption and the box show the same
            // hint.
            label45.MouseHover += new EventHandler(this.MaskedTextBox20_MouseHover);

            //Third Tab Device Configuration
            comboBox1.SelectedIndexChanged += new EventHandler(this.ComboBox_BitRate_SelectedIndexChanged);
            // comboBox1 also handles Click, which fires when the box is clicked, before any new
            // selection is made from the list.
            comboBox1.Click += new EventHandler(this.ComboBox1_Click);
            // comboBox1 and label8 hide their hint through MouseLeave_Title, like boxes 1 and 2 on
            // the first tab.
            comboBox1.MouseLeave += new System.EventHandler(this.MouseLeave_Title);
            comboBox1.MouseHover += new EventHandler(this.ComboBox1_MouseHover);
            label8.MouseLeave += new System.EventHandler(this.MouseLeave_Title);
            // label8 has its own hover handler.
            label8.MouseHover += new EventHandler(this.Label8_MouseHover);

            // checkBox11 is switched through CheckedChanged, so setting it from code also runs
            // this handler.
            checkBox11.CheckedChanged += new EventHandler(this.CheckBox_SilentMode_CheckedChanged);
            checkBox11.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // Hover shows checkBox11's tooltip and MouseLeave hides it.
            checkBox11.MouseHover += new EventHandler(this.CheckBox11_MouseHover);

            //Devices Tab
            checkBox13.CheckedChanged += new EventHandler(this.Heartbeat_CheckChanged);
            // Hover and leave give checkBox13 its tooltip.
            checkBox13.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // checkBox13 shows its own tooltip on hover.
            checkBox13.MouseHover += new EventHandler(this.CheckBox13_MouseHover);

            checkBox14.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // checkBox14 shows its own tooltip on hover.
            checkBox14.MouseHover += new EventHandler(this.CheckBox14_MouseHover);
            label17.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // label17 shows its own tooltip on hover.
            label17.MouseHover += new EventHandler(this.Label17_MouseHover);
            maskedTextBox5.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // maskedTextBox5 shows its own tooltip on hover.
            maskedTextBox5.MouseHover += new EventHandler(this.MaskedTextBox5_MouseHover);
            // Box 5 uses the same Validating check as boxes 1, 2 and 6; if it sets e.Cancel, the
            // Validated handler on the next line does not run.
            maskedTextBox5.Validating += new CancelEventHandler(this.MaskedTextBox_Validating);
            // Box 5 stores its value through its own Validated handler.
            maskedTextBox5.Validated += new EventHandler(this.MaskedTextBox5_Validated);
            // checkBox14 and checkBox16 share one CheckedChanged handler, which receives whichever
            // box changed as sender.
            checkBox14.CheckedChanged += new EventHandler(this.CheckBoxControlAndHeartbeat_CheckedChanged);

            // checkBox12's CheckedChanged is handled as switching logging on or off.
            checkBox12.CheckedChanged += new EventHandler(this.Logging_CheckChanged);
            checkBox12.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // Hover shows checkBox12's tooltip and MouseLeave hides it.
            checkBox12.MouseHover += new EventHandler(this.CheckBox12_MouseHover);

            // checkBox15's CheckedChanged is handled as switching control on or off.
            checkBox15.CheckedChanged += new EventHandler(this.Control_CheckChanged);
            checkBox15.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // Hover shows checkBox15's tooltip and MouseLeave hides it.
            checkBox15.MouseHover += new EventHandler(this.CheckBox15_MouseHover);
            checkBox16.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // checkBox16 shows its own tooltip on hover.
            checkBox16.MouseHover += new EventHandler(this.CheckBox16_MouseHover);
            label19.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // label19 shows its own tooltip on hover.
            label19.MouseHover += new EventHandler(this.Label19_MouseHover);
            // Second subscriber of the shared handler also used by checkBox14.
            checkBox16.CheckedChanged += new EventHandler(this.CheckBoxControlAndHeartbeat_CheckedChanged);
            maskedTextBox6.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // maskedTextBox6 shows its own tooltip on hover.
            maskedTextBox6.MouseHover += new EventHandler(this.MaskedTextBox6_MouseHover);
            // Box 6 goes through the shared Validating check before its own Validated handler.
            maskedTextBox6.Validating += new CancelEventHandler(this.MaskedTextBox_Validating);
            // Box 6 stores its value through its own Validated handler.
            maskedTextBox6.Validated += new EventHandler(this.MaskedTextBox6_Validated);

            // comboBox4 has its own selection handler and leaves through MouseLeave_Title, while
            // its caption label21 uses ControlToolTip_Hide.
            comboBox4.SelectedIndexChanged += new EventHandler(this.ComboBox4_SelectedIndexChanged);
            comboBox4.MouseLeave += new System.EventHandler(this.MouseLeave_Title);
            // comboBox4 shows its own tooltip on hover.
            comboBox4.MouseHover += new EventHandler(this.ComboBox4_MouseHover);
            label21.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // label21 shows its own tooltip on hover.
            label21.MouseHover += new EventHandler(this.Label21_MouseHover);

            // maskedTextBoxes 8 to 12 use MouseLeave_Title on leave, while their caption labels
            // use ControlToolTip_Hide.
            maskedTextBox8.MouseLeave += new System.EventHandler(this.MouseLeave_Title);
            // maskedTextBox8 shows its own tooltip on hover.
            maskedTextBox8.MouseHover += new EventHandler(this.MaskedTextBox8_MouseHover);
            label24.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // label24 shows its own tooltip on hover.
            label24.MouseHover += new EventHandler(this.Label24_MouseHover);

            maskedTextBox12.MouseLeave += new System.EventHandler(this.MouseLeave_Title);
            // maskedTextBox12 shows its own tooltip on hover.
            maskedTextBox12.MouseHover += new EventHandler(this.MaskedTextBox12_MouseHover);
            label29.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // label29 shows its own tooltip on hover.
            label29.MouseHover += new EventHandler(this.Label29_MouseHover);

            maskedTextBox11.MouseLeave += new System.EventHandler(this.MouseLeave_Title);
            // maskedTextBox11 shows its own tooltip on hover.
            maskedTextBox11.MouseHover += new EventHandler(this.MaskedTextBox11_MouseHover);
            label27.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // label27 shows its own tooltip on hover.
            label27.MouseHover += new EventHandler(this.Label27_MouseHover);

            maskedTextBox9.MouseLeave += new System.EventHandler(this.MouseLeave_Title);
            // maskedTextBox9 shows its own tooltip on hover.
            maskedTextBox9.MouseHover += new EventHandler(this.MaskedTextBox9_MouseHover);
            label25.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // label25 shows its own tooltip on hover.
            label25.MouseHover += new EventHandler(this.Label25_MouseHover);

            maskedTextBox10.MouseLeave += new System.EventHandler(this.MouseLeave_Title);
            // maskedTextBox10 shows its own tooltip on hover.
            maskedTextBox10.MouseHover += new EventHandler(this.MaskedTextBox10_MouseHover);
            label26.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // label26 shows its own tooltip on hover.
            label26.MouseHover += new EventHandler(this.Label26_MouseHover);


            // Check boxes 19, 4 and 18 have tooltips only; their values are not handled here.
            checkBox19.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // checkBox19 shows its own tooltip on hover.
            checkBox19.MouseHover += new EventHandler(this.CheckBox19_MouseHover);
            checkBox4.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // checkBox4 shows its own tooltip on hover.
            checkBox4.MouseHover += new EventHandler(this.CheckBox4_MouseHover);
            checkBox18.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // checkBox18 shows its own tooltip on hover.
            checkBox18.MouseHover += new EventHandler(this.CheckBox18_MouseHover);

            //suppress semicolons in:
            // maskedTextBox9 (Device 1 TX )
            // maskedTextBox10 (Device 2 TX )
            // maskedTextBox11 (Device 3 TX )
            // maskedTextBox12 (Device 4 TX )
            maskedTextBox9.KeyPress += new KeyPressEventHandler(this.MaskedTextBox_KeyPress_ignoreSemiColon);
            // Box 10 blocks semicolons through the shared KeyPress handler.
            maskedTextBox10.KeyPress += new KeyPressEventHandler(this.MaskedTextBox_KeyPress_ignoreSemiColon);
            // Box 11 blocks semicolons through the same handler.
            maskedTextBox11.KeyPress += new KeyPressEventHandler(this.MaskedTextBox_KeyPress_ignoreSemiColon);
            // Box 12 blocks semicolons through the same handler.
            maskedTextBox12.KeyPress += new KeyPressEventHandler(this.MaskedTextBox_KeyPress_ignoreSemiColon);

            //suppress enter key downs from triggering beep for tsx
            maskedTextBox9.KeyDown += new KeyEventHandler(this.MaskedTextBox_KeyDown_Suppress);
            // Box 10 uses the shared KeyDown suppressor.
            maskedTextBox10.KeyDown += new KeyEventHandler(this.MaskedTextBox_KeyDown_Suppress);
            // Box 11 uses the shared KeyDown suppressor.
            maskedTextBox11.KeyDown += new KeyEventHandler(this.MaskedTextBox_KeyDown_Suppress);
            // Box 12 uses the shared KeyDown suppressor.
            maskedTextBox12.KeyDown += new KeyEventHandler(this.MaskedTextBox_KeyDown_Suppress);

            //CAN TAB
            //suppress enter key downs from triggering beep for all fields. date and time fields need keypress to suppress that also.
            maskedTextBox13.KeyDown += new KeyEventHandler(this.MaskedTextBox_KeyDown_Suppress);
            // Box 14 uses the shared KeyDown suppressor.
            maskedTextBox14.KeyDown += new KeyEventHandler(this.MaskedTextBox_KeyDown_Suppress);
            // Box 16 uses the shared KeyDown suppressor.
            maskedTextBox16.KeyDown += new KeyEventHandler(this.MaskedTextBox_KeyDown_Suppress);
            // maskedTextBox17 uses a separate KeyDown suppressor,
            // MaskedTextBox_KeyDown_Suppress24, instead of the one shared by the other boxes.
            maskedTextBox17.KeyDown += new KeyEventHandler(this.MaskedTextBox_KeyDown_Suppress24);
            //suppress semicolons in these fields too:
            //FileName Prefix
            maskedTextBox13.KeyPress += new KeyPressEventHandler(this.MaskedTextBox_KeyPress_ignoreSemiColon);
            // Handlers of one event run in the order they were added, so the semicolon filter runs
            // first; the box's own handler still runs even if the filter set e.Handled, and must
            // check it if that matters.
            maskedTextBox13.KeyPress += new KeyPressEventHandler(this.MaskedTextBox13_KeyPress);
            //FileName Suffix
            maskedTextBox14.KeyPress += new KeyPressEventHandler(this.MaskedTextBox_KeyPress_ignoreSemiColon);
            // Box 14 has the same two-stage KeyPress as box 13: the shared semicolon filter, then
            // its own handler.
            maskedTextBox14.KeyPress += new KeyPressEventHandler(this.MaskedTextBox14_KeyPress);
            //Access Code
            maskedTextBox16.KeyPress += new KeyPressEventHandler(this.MaskedTextBox_KeyPress_ignoreSemiColon);
            //User Code
            maskedTextBox17.KeyPress += new KeyPressEventHandler(this.MaskedTextBox_KeyPress_ignoreSemiColon);

            //validation
            maskedTextBox13.Validated += new EventHandler(this.MaskedTextBox13_Validated);
            // Only the prefix and suffix boxes, 13 and 14, store their values through Validated
            // here; the access and user code boxes have no Validated handler in this method.
            maskedTextBox14.Validated += new EventHandler(this.MaskedTextBox14_Validated);


            //CAN TAB
            maskedTextBox13.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // Box 14 hides its tooltip on leave, like the other boxes and labels on this tab.
            maskedTextBox14.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // Box 16 hides its tooltip on leave.
            maskedTextBox16.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // Box 17 hides its tooltip on leave.
            maskedTextBox17.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // label34 hides its tooltip on leave.
            label34.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // label35 hides its tooltip on leave.
            label35.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // label39 hides its tooltip on leave.
            label39.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // label30 hides its tooltip on leave.
            label30.MouseLeave += new System.EventHandler(this.ControlToolTip_Hide);
            // These boxes reuse their caption labels' hover handlers; maskedTextBox17 and label30
            // both use Label40_MouseHover.
            maskedTextBox13.MouseHover += new EventHandler(this.Label34_MouseHover);
            // Box 14 reuses label35's hover handler.
            maskedTextBox14.MouseHover += new EventHandler(this.Label35_MouseHover);
            // Box 16 reuses label39's hover handler.
            maskedTextBox16.MouseHover += new EventHandler(this.Label39_MouseHover);
            // Box 17 uses Label40_MouseHover, the same handler as label30.
            maskedTextBox17.MouseHover += new EventHandler(this.Label40_MouseHover);
            // label34 and box 13 show the same tooltip.
            label34.MouseHover += new EventHandler(this.Label34_MouseHover);
            // label35 and box 14 show the same tooltip.
            label35.MouseHover += new EventHandler(this.Label35_MouseHover);
            // label39 and box 16 show the same tooltip.
            label39.MouseHover += new EventHandler(this.Label39_MouseHover);
            // label30 uses Label40_MouseHover, the same handler as box 17.
            label30.MouseHover += new EventHandler(this.Label40_MouseHover);

            //Event Handlers for Event link labels. Launch user's browser when links clicked. 
            linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(CommonEvents.LinkLabel_LinkClicked);
            // Both link labels share one CommonEvents handler, which receives the clicked link in
            // its event arguments.
            linkLabel2.LinkClicked += new LinkLabelLinkClickedEventHandler(CommonEvents.LinkLabel_LinkClicked);

            //draw white combo boxes
            comboBox1.DrawItem += new DrawItemEventHandler(CommonEvents.WhiteComboBox_DrawItem);
            // ComboBox DrawItem is only raised when the box's DrawMode is owner-draw; all eight
            // combo boxes on the form share the CommonEvents painter.
            comboBox2.DrawItem += new DrawItemEventHandler(CommonEvents.WhiteComboBox_DrawItem);
            comboBox3.DrawItem += new DrawItemEventHandler(CommonEvents.WhiteComboBox_DrawItem);
            comboBox5.DrawItem += new DrawItemEventHandler(CommonEvents.WhiteComboBox_DrawItem);
            comboBox6.DrawItem += new DrawItemEventHandler(CommonEvents.WhiteComboBox_DrawItem);
            comboBox7.DrawItem += new DrawItemEventHandler(CommonEvents.WhiteComboBox_DrawItem);
            comboBox8.DrawItem += new DrawItemEventHandler(CommonEvents.WhiteComboBox_DrawItem);
            // comboBox4 is the eighth box using the shared painter.
            comboBox4.DrawItem += new DrawItemEventHandler(CommonEvents.WhiteComboBox_DrawItem);
        }

        /// <summary>
        /// Resize and Move both hide the custom tooltip, since it stays where it was drawn and
        /// would no longer line up with its control.
        /// </summary>
        private void FormCustomID_Resize(object sender, EventArgs e)
        {
            //hide the custom tooltip
            if (controlToolTip != null)
            {
                // controlToolTip is null until a tooltip has been shown, and ToolTip.Hide throws
                // ArgumentNullException for a null window, hence the check above.
                toolTip.Hide(controlToolTip);
            }

        }
        /// <summary>
        /// Same hiding as on Resize, for when the form is dragged.
        /// </summary>
        private void FormCustomID_Move(object sender, EventArgs e)
        {
            //hide the custom tootlip
            if (controlToolTip != null)
            {
                // The null check has the same reason as in the Resize handler.
                toolTip.Hide(controlToolTip);
            }

        }

        //user selects config file as a saved xml file:
        //loads and populates fields with object if a file was chosen
        private void LoadConfigFile()
        {
            // Start in the first logger's drive root, for example DiskName "E" gives "E:\";
            // First() is only reached when Count is above zero.
            string path = msdLoggers.Count > 0 ? msdLoggers.First().DiskName + @":\" : string.Empty;
            // An empty path when there are no loggers, or a drive that is gone, fails
            // Directory.Exists, so the dialog opens on the desktop.
            if (!Directory.Exists(path)) path = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            // An empty string back means no file was chosen, which the next line treats as cancel.
            string loadConfigPath = PublicFunctions.PromptUserForOpenFile(path, "xml files (*.xml)|*.xml", 2);
            if (loadConfigPath != string.Empty)
            {
                // Stores the chosen file's folder, for example "C:\cfg\a.xml" gives "C:\cfg", and
                // writes the settings file before loading, so the folder is saved even if
                // RunLoadDataSet fails.
                CANvasSettingsObj.ConfigurationInputDirectory = Path.GetDirectoryName(loadConfigPath);
                PublicFunctions.SaveCANvasSettings(CANvasSettingsObj, Properties.Settings.Default.CANvasSettingsFile);
                // The whole path is passed on; filling in the form from the file happens inside
                // RunLoadDataSet.
                RunLoadDataSet(loadConfigPath);
            }
        }
    }
}
