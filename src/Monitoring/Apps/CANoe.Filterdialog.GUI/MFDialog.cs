/*
 * Modal Windows Forms dialog for editing one MOST message filter condition held in an MFData
 * object: channel, source and destination address, FBlock, instance ID, function, op type, and the
 * direction and protocol flags. UpdateGUI pushes mData into the controls and rebuilds the three
 * combo boxes in a chain (FBlock, then function, then op type), and each rebuild first asks mData
 * to refresh its catalogue list. User edits flow back through the Validating handlers, which parse
 * hex text and either write mData or set an ErrorProvider message. The Validated and
 * SelectedIndexChanged paths then clear the message and run UpdateGUI again. The error messages
 * are shared state: UpdateGUI leaves fields that carry an error untouched, and OK keeps the dialog
 * open while any field fails validation.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Vector.MOST;

namespace Vector.CANalyzer.MOST.FilterDialog.GUI
{
    /// <summary>
    /// Dialog to define message attributes (address, instID, FBlock no, function (block), op-type)
    /// </summary>
    public class MFDialog : Form
    {
        /// <summary>
        /// Stores the MOST message filter data (i.e. full conditions) for overall communication
        /// with other components and internal use.
        /// </summary>
        private MFData mData;

        /// <summary>
        ///     Indicates if there is a value filter configured. </summary>
        ///
        /// <value>
        ///     true if configured, false if not. </value>
        private bool mValueFilterConfigured;

        /// <summary>
        /// Creates an instance of MOST message filter dialog.
        /// </summary>
        /// <param name="data">Condition data for initial GUI setting and parent communication</param>
        /// <param name="valueFilterConfigured">'true' if value filter is configured</param>
        public MFDialog(MFData data, bool valueFilterConfigured)
        {
            // Controls are created here, so this must run before UpdateGUI reads or fills any of
            // them.
            InitializeComponent();

            // Handlers write edits into mData while fields validate, before OK is pressed, not in
            // one step when the dialog closes.
            mData = data;
            mValueFilterConfigured = valueFilterConfigured;

            // Fills every control from mData and builds the catalogue combo lists for the first
            // time.
            UpdateGUI();
        }

        /// <summary>
        /// Fills combo box items, initializes controls from condition data.
        /// </summary>
        private void UpdateGUI()
        {
            // Channel items
            mComboChannel.Items.Clear();

            // "MOST all" sits at index 0, so each combo index equals a channel number and 0 stands
            // for all channels.
            mComboChannel.Items.Add("MOST all");

            // Adds one entry per channel; a ChannelCount of 0 leaves only "MOST all" in the list.
            for (uint i = 1u; i <= mData.ChannelCount; ++i)
            {
                mComboChannel.Items.Add("MOST " + i);
            }

            // A channel beyond the count falls back to index 0. For example, ChannelCount 2 with
            // Channel 3 shows "MOST all", and mData.Channel itself is not changed here.
            if (mData.Channel <= mData.ChannelCount)
            {
                mComboChannel.SelectedIndex = (int)mData.Channel;
            }
            else
            {
                mComboChannel.SelectedIndex = 0;
            }

            // Text is only rewritten when the field has no error, so invalid text the user typed
            // stays visible next to its error icon instead of being replaced by the last valid
            // value.
            if (!HasError(mTextSource, mErrorProvider))
            {
                // source address
                if (mData.SourceAddress < 0L)
                    mTextSource.Text = "*";
                else
                    mTextSource.Text = mData.SourceAddress.ToString("X4");
            }

            // A negative address means any and shows "*"; otherwise four hex digits are shown, so
            // 0x1A appears as "001A".
            if (!HasError(mTextDestination, mErrorProvider))
            {
                // destination address
                if (mData.DestinationAddress < 0L)
                    mTextDestination.Text = "*";
                else
                    mTextDestination.Text = mData.DestinationAddress.ToString("X4");
            }

            // FBlock
            RefreshFBlockListFromDB();

            // Values 0 to 0xFE show as two hex digits (5 appears as "05"); negative values and
            // values of 0xFF or more show as "*".
            if (!HasError(mTextInstID, mErrorProvider))
            {
                // instance ID
                if ((mData.InstID < 0) || (mData.InstID >= 0xFF))
                    mTextInstID.Text = "*";
                else
                    mTextInstID.Text = mData.InstID.ToString("X2");
            }

            // The three combos are disabled but still show the mData values, because their lists
            // were already rebuilt above.
            if (mValueFilterConfigured)
            {
                // disable FBlock, Function and OpType
                mComboFBlock.Enabled = false;
                mComboFunction.Enabled = false;
                mComboOpType.Enabled = false;
            }

            // Tx direction
            mCheckTx.Checked = mData.Tx;

            // Rx direction
            mCheckRx.Checked = mData.Rx;

            // Spy direction
            mCheckSpy.Checked = mData.Spy;

            // CMS 
            mCheckCMS.Checked = mData.CMS;

            // AMS 
            mCheckAMS.Checked = mData.AMS;

            // MHP
            mCheckMHP.Checked = mData.MHP;

            // MHP combiner
            mCheckMHPCombiner.Checked = mData.MHPCombiner;

            // MHP observer
            mCheckMHPObserver.Checked = mData.MHPObserver;
        }

        /// <summary>
        /// Selects the combo entry whose id equals mData.FBlock or shows the value as hex text,
        /// then rebuilds the dependent function and op-type lists. It runs only at the end of
        /// RefreshFBlockListFromDB, after the list is refilled.
        /// </summary>
        private void UpdateFBlockList()
        {
            // An FBlock error keeps the user's text and returns before the function and op-type
            // lists are rebuilt, so those lists keep their previous entries until the error is
            // cleared.
            if (HasError(mComboFBlock, mErrorProvider))
            {
                return;
            }

            ComboBoxItem item;
            // The default of 0 is the blank placeholder that ClearComboBox puts at index 0.
            int selectedIndex = 0;

            int idx = 0;
            // Linear search by id; if ids repeat, the first match wins.
            foreach (object listBoxItem in mComboFBlock.Items)
            {
                item = (listBoxItem as ComboBoxItem);

                // Every item is a ComboBoxItem, because only those are added to the list.
                if (item.id == mData.FBlock)
                {
                    selectedIndex = idx;
                    break;
                }
                idx++;
            }

            // selectedIndex <= 0 means no catalogue entry matched. A valid value missing from the
            // catalogue is shown as typed text (0x52 appears as "52"); a negative value with no
            // match leaves the placeholder selected.
            if (mData.FBlock >= 0 && selectedIndex <= 0)
            {
                // direct text input from address data, custom address
                mComboFBlock.Text = mData.FBlock.ToString("X2");
            }
            else
            {
                // this data is known to exist
                mComboFBlock.SelectedIndexChanged -= new EventHandler(mComboFBlock_SelectedIndexChanged);
                // The handler is detached while the index is set in code, so the change does not
                // rerun validation and UpdateGUI from inside UpdateGUI.
                mComboFBlock.SelectedIndex = selectedIndex;
                mComboFBlock.SelectedIndexChanged += new EventHandler(mComboFBlock_SelectedIndexChanged);
            }

            // The function list depends on the chosen FBlock, so it is rebuilt only after the
            // FBlock selection is settled.
            RefreshFunctionListFromDB();
            // Needed because UpdateFunctionList returns early when the function field has an error
            // and then skips its own op-type refresh; otherwise the op-type list is rebuilt a
            // second time for the final FBlock and function pair.
            RefreshOpTypeListFromDB();
        }

        /// <summary>
        /// Same pattern as UpdateFBlockList for mData.Function, using three hex digits for values
        /// not in the catalogue, so 0x1A2 appears as "1A2".
        /// </summary>
        private void UpdateFunctionList()
        {
            // Returning here also skips the op-type refresh below; the call in UpdateFBlockList
            // covers that case.
            if (HasError(mComboFunction, mErrorProvider))
            {
                return;
            }

            ComboBoxItem item;
            int selectedIndex = 0;

            int idx = 0;
            foreach (object listBoxItem in mComboFunction.Items)
            {
                item = (listBoxItem as ComboBoxItem);

                if (item.id == mData.Function)
                {
                    selectedIndex = idx;
                    break;
                }
                idx++;
            }

            // A value of 0 or more that no entry matched becomes edit text, so 0x7 appears as
            // "007".
            if (mData.Function >= 0 && selectedIndex <= 0)
            {
                // direct text input from address data, custom address
                mComboFunction.Text = mData.Function.ToString("X3");
            }
            else
            {
                // this data is known to exist
                mComboFunction.SelectedIndexChanged -= new EventHandler(mComboFunction_SelectedIndexChanged);
                // Detached for the same reason as in UpdateFBlockList: selecting in code must not
                // start another validation and UpdateGUI pass.
                mComboFunction.SelectedIndex = selectedIndex;
                mComboFunction.SelectedIndexChanged += new EventHandler(mComboFunction_SelectedIndexChanged);
            }

            // update OpType for newly selected block/function combination
            RefreshOpTypeListFromDB();
        }

        /// <summary>
        /// Last step of the chain; nothing depends on the op-type selection, so no further list is
        /// rebuilt.
        /// </summary>
        private void UpdateOpTypeList()
        {
            if (HasError(mComboOpType, mErrorProvider))
            {
                return;
            }

            ComboBoxItem item;
            int selectedIndex = 0;

            int idx = 0;
            foreach (object listBoxItem in mComboOpType.Items)
            {
                item = (listBoxItem as ComboBoxItem);

                if (item.id == mData.OpType)
                {
                    selectedIndex = idx;
                    break;
                }
                idx++;
            }

            // An unlisted op type appears as one hex digit, so 0xC appears as "C".
            if ((mData.OpType >= 0) && (selectedIndex <= 0))
            {
                // direct text input from address data, custom address
                mComboOpType.Text = mData.OpType.ToString("X1");
            }
            else
            {
                mComboOpType.SelectedIndexChanged -= new EventHandler(mComboOpType_SelectedIndexChanged);
                // Programmatic selection without triggering mComboOpType_SelectedIndexChanged.
                mComboOpType.SelectedIndex = selectedIndex;
                mComboOpType.SelectedIndexChanged += new EventHandler(mComboOpType_SelectedIndexChanged);
            }
        }

        /// <summary>
        /// Refreshes the fblock list for combo box
        /// </summary>
        private void RefreshFBlockListFromDB()
        {
            // mData rebuilds FBlockList first, so the combo shows the list as mData holds it after
            // that refresh.
            mData.refreshFBlockList();
            // BeginUpdate and EndUpdate hold off repainting while the items are added one at a
            // time.
            mComboFBlock.BeginUpdate();

            // Leaves only the blank placeholder, so catalogue entries start at index 1.
            ClearComboBox(mComboFBlock);

            // content
            string cbContent;
            int cbIntContent;
            ComboBoxItem cbItem;

            foreach (IFCatNode node in mData.FBlockList)
            {
                // Reset for every node, so a getter that leaves the ref argument untouched yields
                // empty text and id 0 instead of the previous node's values.
                cbContent = "";
                node.GetAttrString(FCatAttr.FCatAttr_DescrRef, ref cbContent);

                cbIntContent = 0;
                node.GetAttrInt(FCatAttr.FCatAttr_Instance, ref cbIntContent);

                // The display text comes from the DescrRef attribute and the id from the Instance
                // attribute; the id is what matching and validation compare against mData.FBlock.
                cbItem = new ComboBoxItem(cbContent, cbIntContent, 2);
                mComboFBlock.Items.Add(cbItem);
            }

            mComboFBlock.EndUpdate();
            // Runs after EndUpdate so the selection is made on the complete list; this also starts
            // the function and op-type refresh chain.
            UpdateFBlockList();
        }

        /// <summary>
        /// Refreshes the function list for combo box
        /// </summary>
        private void RefreshFunctionListFromDB()
        {
            // mData rebuilds FunctionList before the combo is refilled from it.
            mData.refreshFunctionList();
            mComboFunction.BeginUpdate();

            ClearComboBox(mComboFunction);

            // content
            string cbContent;
            int cbIntContent;
            ComboBoxItem cbItem;

            foreach (IFCatNode node in mData.FunctionList)
            {
                cbContent = "";
                // Function entries show the Description attribute as text and use the FktIDKey
                // attribute as id.
                node.GetAttrString(FCatAttr.FCatAttr_Description, ref cbContent);

                cbIntContent = 0;
                node.GetAttrInt(FCatAttr.FCatAttr_FktIDKey, ref cbIntContent);

                cbItem = new ComboBoxItem(cbContent, cbIntContent, 3);
                mComboFunction.Items.Add(cbItem);
            }

            mComboFunction.EndUpdate();
            // Picks the entry matching mData.Function, then rebuilds the op-type list.
            UpdateFunctionList();
        }

        /// <summary>
        /// Refreshes the OpType list for combo box
        /// </summary>
        private void RefreshOpTypeListFromDB()
        {
            // mData rebuilds OpTypeList before the combo is refilled from it.
            mData.refreshOpTypeList();
            mComboOpType.BeginUpdate();

            ClearComboBox(mComboOpType);

            // content
            string cbContent;
            int cbIntContent;
            ComboBoxItem cbItem;

            foreach (IFCatNode node in mData.OpTypeList)
            {
                cbContent = "";
                // Op-type entries show the Name attribute as text and use the OpTypeKey attribute
                // as id.
                node.GetAttrString(FCatAttr.FCatAttr_Name, ref cbContent);

                cbIntContent = 0;
                node.GetAttrInt(FCatAttr.FCatAttr_OpTypeKey, ref cbIntContent);

                cbItem = new ComboBoxItem(cbContent, cbIntContent, 1);
                mComboOpType.Items.Add(cbItem);
            }

            mComboOpType.EndUpdate();
            // Picks the entry matching mData.OpType on the freshly filled list.
            UpdateOpTypeList();
        }

        /// <summary>
        /// Empties a combo and inserts a blank ComboBoxItem at index 0. The Update*List methods
        /// fall back to it, and the Validating handlers treat it as a known item because its index
        /// is not negative.
        /// </summary>
        private void ClearComboBox(ComboBox box)
        {
            // Clear raises no SelectedIndexChanged, where removing the selected item would under Mono
            box.Items.Clear();
            box.Items.Add(new ComboBoxItem());
        }

        #region Form event handlers

        /// <summary>
        /// Last verification checkup before dialog can be closed.
        /// 
        /// Does not save any data.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mButtonOK_Click(object sender, EventArgs e)
        {
            // workaround: if invalid data is put in fields but no event is triggered, 
            // there still is no valid filter result
            if (!ValidateChildren())
            {
                // ValidateChildren runs the Validating handler of every child and returns false if
                // any of them sets Cancel, which catches fields whose content changed without
                // their own event having fired.
                MessageBox.Show(this, TextResource.Error_Dialog_Invalid + Environment.NewLine + TextResource.Error_Dialog_Text,
                    TextResource.Error_Dialog_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Focuses the first invalid field in a fixed order. Because mButtonOK.DialogResult
                // is OK, the dialog would close unless DialogResult is then reset to None.
                MarkFirstControlWithError();
                // keep dialog open, proposed conditions are not accepted
                DialogResult = DialogResult.None;
            }
        }

        #region New Controls event handlers

        /// <summary>
        /// Data update on channel selection change.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mComboChannel_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Combo index equals channel number (0 means all), so the cast gives the channel
            // directly.
            mData.Channel = (uint)mComboChannel.SelectedIndex;
            // Rebuilds every control and catalogue list for the newly chosen channel.
            UpdateGUI();
        }

        /// <summary>
        /// Data update on Tx status change.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mCheckTx_CheckedChanged(object sender, EventArgs e)
        {
            // Also fires when UpdateGUI sets Checked to a different value; it then writes back the
            // value just read from mData, so no state changes.
            mData.Tx = mCheckTx.Checked;
        }

        /// <summary>
        /// Data update on Rx status change.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mCheckRx_CheckedChanged(object sender, EventArgs e)
        {
            // Copies the Rx checkbox into mData immediately; there is no validation step for
            // flags.
            mData.Rx = mCheckRx.Checked;
        }

        /// <summary>
        /// Data update on Spy status change.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mCheckSpy_CheckedChanged(object sender, EventArgs e)
        {
            mData.Spy = mCheckSpy.Checked;
        }

        /// <summary>
        /// Data update to CMS status change.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mCheckCMS_CheckedChanged(object sender, EventArgs e)
        {
            mData.CMS = mCheckCMS.Checked;
        }

        /// <summary>
        /// Data update to AMS status change.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mCheckAMS_CheckedChanged(object sender, EventArgs e)
        {
            // Protocol flags are written independently; any combination of checkboxes is accepted.
            mData.AMS = mCheckAMS.Checked;
        }

        /// <summary>
        /// Data update to MHP status change.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mCheckMHP_CheckedChanged(object sender, EventArgs e)
        {
            mData.MHP = mCheckMHP.Checked;
        }

        /// <summary>
        /// Data update to MHP combiner status change.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mCheckMHPCombiner_CheckedChanged(object sender, EventArgs e)
        {
            mData.MHPCombiner = mCheckMHPCombiner.Checked;
        }

        /// <summary>
        /// Data update to MHP observer status change.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mCheckMHPObserver_CheckedChanged(object sender, EventArgs e)
        {
            // Same direct write-through as the other protocol flags.
            mData.MHPObserver = mCheckMHPObserver.Checked;
        }

        #endregion

        #region GUI combo box handling

        /// <summary>
        /// Data update to FBlock selection change.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mComboFBlock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // this event handler is caused by user input
            CancelEventArgs ec = new CancelEventArgs();
            // A list pick raises SelectedIndexChanged, which does not by itself run validation
            // until focus leaves, so validation is called here to write the pick into mData at
            // once.
            mComboFBlock_Validating(sender, ec);

            // Only on success is the error cleared and UpdateGUI run; on failure the message set
            // by the Validating handler stays.
            if (!ec.Cancel)
                Control_Validated(sender, e);
        }

        /// <summary>
        /// Data update to function selection change.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mComboFunction_SelectedIndexChanged(object sender, EventArgs e)
        {
            // this event handler is caused by user input
            CancelEventArgs ec = new CancelEventArgs();
            // Same immediate validation for a function pick.
            mComboFunction_Validating(sender, ec);

            if (!ec.Cancel)
                Control_Validated(sender, e);
        }

        /// <summary>
        ///  Data update to OpType selection change.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mComboOpType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // this event handler is caused by user input
            CancelEventArgs ec = new CancelEventArgs();
            // Same immediate validation for an op-type pick.
            mComboOpType_Validating(sender, ec);

            if (!ec.Cancel)
                Control_Validated(sender, e);
        }


        /// <summary>
        /// Resizes combo boxes on FBlock/InstID/function/OpType level
        /// 
        /// Last control on panel (OpType) will keep its distance to panel's right border.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MFDialog_Resize(object sender, EventArgs e)
        {
            // Available width runs from the left edge of the direction group box to the right edge
            // of the predefined-conditions group box.
            int panelWidth = groupBoxPredefinedConditions.Location.X + groupBoxPredefinedConditions.Size.Width - groupBoxDirection.Location.X;

            // The current gap between the FBlock combo's right edge and the InstID box is reused
            // as spacing between all four fields.
            int middleSeparatorWidth = mTextInstID.Location.X - mComboFBlock.Size.Width - mComboFBlock.Location.X;
            // Three gaps plus the fixed InstID width are reserved; the rest is split evenly among
            // the three combos.
            int guiEleWidth = (3 * middleSeparatorWidth) + mTextInstID.Size.Width;
            // For example, panelWidth 600, gap 6 and InstID width 40 reserve 58 and give each
            // combo (600 - 58) / 3 = 180 by integer division.
            Size guiEleSize = new Size((panelWidth - guiEleWidth) / 3, mComboFBlock.Size.Height);
            Point tempComboPos = mComboFBlock.Location;

            // Each label moves by the same steps as the field below it, starting from the FBlock
            // label's position.
            Point tempLabelPos = labelFBlock.Location;

            mComboFBlock.Size = guiEleSize;
            tempComboPos.X += middleSeparatorWidth + guiEleSize.Width;
            tempLabelPos.X += middleSeparatorWidth + guiEleSize.Width;

            // Continuing the example, InstID starts 186 past the FBlock start, the function combo
            // 232 past it, and the op-type combo 418 past it.
            mTextInstID.Location = tempComboPos;
            tempComboPos.X += middleSeparatorWidth + mTextInstID.Size.Width;
            labelInstID.Location = tempLabelPos;
            tempLabelPos.X += middleSeparatorWidth + mTextInstID.Size.Width;

            mComboFunction.Location = tempComboPos;
            mComboFunction.Size = guiEleSize;
            labelFunction.Location = tempLabelPos;
            tempComboPos.X += middleSeparatorWidth + guiEleSize.Width;
            tempLabelPos.X += middleSeparatorWidth + guiEleSize.Width;

            // Integer division can leave a remainder; the last combo absorbs it so it reaches the
            // right edge. In the example it gets 600 - 418 = 182 when the FBlock combo starts at
            // the group box's left edge.
            if (tempComboPos.X + guiEleSize.Width != (groupBoxDirection.Location.X + panelWidth))
            {
                // final element fits panel border
                guiEleSize.Width = groupBoxDirection.Location.X + panelWidth - tempComboPos.X;
            }

            mComboOpType.Location = tempComboPos;
            mComboOpType.Size = guiEleSize;
            labelOpType.Location = tempLabelPos;

            // avoid text highlighting
            mComboFBlock.Select(0, 0);
            mComboFunction.Select(0, 0);
            mComboOpType.Select(0, 0);
        }

        /// <summary>
        /// Accessor for programatically call to Help Button
        /// </summary>
        public System.Windows.Forms.Button ConcreteHelpButton
        {
            get
            {
                // No Click handler is attached to the help button in InitializeComponent, so its
                // behaviour comes from whoever uses this property.
                return mButtonHelp;
            }
        }
        #endregion


        #endregion

        #region private helper functions

        /// <summary>
        /// Error provider updates if there are changes in control content
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_Validated(object sender, EventArgs e)
        {
            // delete error messages
            mErrorProvider.SetError(sender as Control, string.Empty);

            // call GUI update if value has successfully changed
            UpdateGUI();
        }

        /// <summary>
        /// Focuses the first input field that has an error message.
        /// </summary>
        private void MarkFirstControlWithError()
        {
            // Fields are checked in a fixed order and only the first error is marked; the channel
            // combo and the checkboxes have no validation and never carry errors.
            if (HasError(mTextSource, mErrorProvider))
            {
                MarkControl(mTextSource);
                return;
            }

            if (HasError(mTextDestination, mErrorProvider))
            {
                MarkControl(mTextDestination);
                return;
            }

            if (HasError(mComboFBlock, mErrorProvider))
            {
                MarkControl(mComboFBlock);
                return;
            }

            if (HasError(mTextInstID, mErrorProvider))
            {
                MarkControl(mTextInstID);
                return;
            }

            if (HasError(mComboFunction, mErrorProvider))
            {
                MarkControl(mComboFunction);
                return;
            }

            if (HasError(mComboOpType, mErrorProvider))
            {
                MarkControl(mComboOpType);
                return;
            }
        }

        /// <summary>
        /// Checks if a control has an error message
        /// </summary>
        /// <param name="control"></param>
        /// <param name="errorProvider"></param>
        /// <returns></returns>
        private static bool HasError(Control control, ErrorProvider errorProvider)
        {
            // GetError returns the message text set for the control; empty text means no error.
            // The Validating handlers set messages and Control_Validated clears them.
            return (errorProvider.GetError(control) != string.Empty);
        }

        /// <summary>
        /// Sets focus on control and highlights content if possible
        /// </summary>
        /// <param name="control"></param>
        private static void MarkControl(Control control)
        {
            // Focuses the control and then selects all its text, so the user can type over the
            // invalid value directly.
            control.Focus();

            if (control is TextBox)
            {
                (control as TextBox).Select(0, (control as TextBox).Text.Length);
            }
            else if (control is ComboBox)
            {
                (control as ComboBox).Select(0, (control as ComboBox).Text.Length);
            }
        }
        #endregion

        #region Dialog Controls Verification Checking

        /// <summary>
        /// Checks input for source address (hex) between 0 and 0xFFFF or '*'.
        /// 
        /// Throws GUI error if input is not correct.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mTextSource_Validating(object sender, CancelEventArgs e)
        {
            // Accepts "*" or a hex value from 0 to FFFF; on success mData.SourceAddress is
            // written, which later raises Validated and leads to Control_Validated.
            bool validated = false;
            uint parsedValue = 0;

            // "*" with surrounding spaces also counts as a wildcard and is stored as -1, which
            // UpdateGUI shows again as "*".
            if (this.mTextSource.Text.Trim().Equals("*"))
            {
                this.mData.SourceAddress = -1;
                validated = true;
            }
            else if (uint.TryParse(this.mTextSource.Text, System.Globalization.NumberStyles.HexNumber, global::System.Globalization.CultureInfo.CurrentCulture, out parsedValue) && ( parsedValue >= 0 ) && ( parsedValue <= 0xFFFF ) )
            {
                // HexNumber allows hex digits with surrounding whitespace but no "0x" prefix. For
                // example, "1a2b" parses to 6699 and is accepted, while "10000" exceeds 0xFFFF and
                // is rejected.
                this.mData.SourceAddress = parsedValue;
                validated = true;
            }

            // On failure mData keeps its previous address. Because the form uses
            // AutoValidate.EnableAllowFocusChange, focus may still leave the field while the error
            // icon remains.
            if(!validated)
            {
                // throw error
                e.Cancel = true;
                this.mErrorProvider.SetError(this.mTextSource, string.Empty);
                // The message names the allowed range so the user sees which limits apply.
                this.mErrorProvider.SetError(this.mTextSource, string.Format(TextResource.Error_HexInt_Range, "[0...FFFF]"));
            }
        }

        /// <summary>
        /// Checks input for destination address (hex) between 0 and 0xFFFF or '*'.
        /// 
        /// Throws GUI error if input is not correct.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mTextDestination_Validating(object sender, CancelEventArgs e)
        {
            // Mirrors the source-address check for the destination, with the same "*" wildcard and
            // 0 to FFFF range.
            bool validated = false;
            uint parsedValue = 0;

            if (this.mTextDestination.Text.Trim().Equals("*"))
            {
                // -1 is the wildcard value that UpdateGUI displays as "*".
                this.mData.DestinationAddress = -1;
                validated = true;
            }
            else if (uint.TryParse(this.mTextDestination.Text, System.Globalization.NumberStyles.HexNumber, global::System.Globalization.CultureInfo.CurrentCulture, out parsedValue) && (parsedValue >= 0) && (parsedValue <= 0xFFFF))
            {
                this.mData.DestinationAddress = parsedValue;
                validated = true;
            }

            if (!validated)
            {
                // throw error
                e.Cancel = true;
                this.mErrorProvider.SetError(this.mTextDestination, string.Empty);
                this.mErrorProvider.SetError(this.mTextDestination, string.Format(TextResource.Error_HexInt_Range, "[0...FFFF]"));
            }
        }

        /// <summary>
        /// Checks input for FBlock ID (hex) between 0 and FF.
        /// 
        /// Throws GUI error if input is not correct.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mComboFBlock_Validating(object sender, CancelEventArgs e)
        {
            // Accepts either a selected catalogue entry or typed hex text from 0 to FF.
            bool validated = false;
            int parsedValue = 0;

            // Any selected entry counts as known, including the blank placeholder at index 0, and
            // its id is written unchanged.
            if (mComboFBlock.SelectedIndex >= 0)
            {
                // known item
                mData.FBlock = (mComboFBlock.SelectedItem as ComboBoxItem).id;
                validated = true;
            }
            else if (int.TryParse(mComboFBlock.Text, System.Globalization.NumberStyles.HexNumber, global::System.Globalization.CultureInfo.CurrentCulture, out parsedValue) && (parsedValue >= 0) && (parsedValue <= 0xFF))
            {
                // typed into edit field
                mData.FBlock = parsedValue;
                // Typed text leaves SelectedIndex at -1 and is parsed instead. For example, "A5"
                // becomes 165, while "100" is 256 and exceeds 0xFF, so it is rejected.
                validated = true;
            }

            if (!validated)
            {
                // throw error
                e.Cancel = true;
                this.mErrorProvider.SetError(this.mComboFBlock, string.Empty);
                // mData.FBlock keeps its previous value when this error is shown.
                this.mErrorProvider.SetError(this.mComboFBlock, string.Format(TextResource.Error_HexInt_Range, "[0...FF]"));
            }
        }

        /// <summary>
        /// Checks input for function ID (hex) between 0 and FFF.
        /// 
        /// Throws GUI error if input is not correct.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mComboFunction_Validating(object sender, CancelEventArgs e)
        {
            // Same scheme as the FBlock check, with a range of 0 to FFF.
            bool validated = false;
            int parsedValue = 0;

            if (mComboFunction.SelectedIndex >= 0)
            {
                // known item
                mData.Function = (mComboFunction.SelectedItem as ComboBoxItem).id;
                validated = true;
            }
            else if (int.TryParse(mComboFunction.Text, System.Globalization.NumberStyles.HexNumber, global::System.Globalization.CultureInfo.CurrentCulture, out parsedValue) && (parsedValue >= 0) && (parsedValue <= 0xFFF))
            {
                // typed into edit field
                mData.Function = parsedValue;
                // For example, "1A2" becomes 418 and "FFF" (4095) is the largest value accepted;
                // "1000" is rejected.
                validated = true;
            }

            if (!validated)
            {
                // throw error
                e.Cancel = true;
                this.mErrorProvider.SetError(this.mComboFunction, string.Empty);
                this.mErrorProvider.SetError(this.mComboFunction, string.Format(TextResource.Error_HexInt_Range, "[0...FFF]"));
            }
        }

        /// <summary>
        /// Checks input for OpType (hex) between 0 and F.
        /// 
        /// Throws GUI error if input is not correct.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mComboOpType_Validating(object sender, CancelEventArgs e)
        {
            // Same scheme with an Int16 result and a range of 0 to F.
            bool validated = false;
            Int16 parsedValue = 0;

            if (mComboOpType.SelectedIndex >= 0)
            {
                // known item
                mData.OpType = (Int16)((mComboOpType.SelectedItem as ComboBoxItem).id);
                // The catalogue id is cast to Int16 because mData.OpType is assigned Int16 values.
                validated = true;
            }
            else if (Int16.TryParse(mComboOpType.Text, System.Globalization.NumberStyles.HexNumber, global::System.Globalization.CultureInfo.CurrentCulture, out parsedValue) && (parsedValue >= 0) && (parsedValue <= 0xF))
            {
                // typed into edit field
                mData.OpType = parsedValue;
                // For example, "C" becomes 12; "10" is 16 and is rejected.
                validated = true;
            }

            if (!validated)
            {
                // throw error
                e.Cancel = true;
                this.mErrorProvider.SetError(this.mComboOpType, string.Empty);
                this.mErrorProvider.SetError(this.mComboOpType, string.Format(TextResource.Error_HexInt_Range, "[0...F]"));
            }
        }

        /// <summary>
        /// Checks input for InstID (hex) between 0 and FF or '*'.
        /// 
        /// Throws GUI error if input is not correct.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mTextInstID_Validating(object sender, CancelEventArgs e)
        {
            // Accepts "*" or a hex instance ID from 0 to FF.
            bool validated = false;
            Int16 parsedValue = 0;

            // Only an exact "*" is the wildcard here, without the trimming the address fields do;
            // " *" fails both checks and gets an error.
            if (mTextInstID.Text.Equals("*"))
            {
                mData.InstID = -1;
                validated = true;
            }
            else if (Int16.TryParse(mTextInstID.Text, System.Globalization.NumberStyles.HexNumber, global::System.Globalization.CultureInfo.CurrentCulture, out parsedValue) && (parsedValue >= 0) && (parsedValue <= 0xFF))
            {
                // 0xFF passes this check; UpdateGUI displays values of 0xFF and above as "*".
                mData.InstID = parsedValue;
                validated = true;
            }

            if (!validated)
            {
                // throw error
                e.Cancel = true;
                this.mErrorProvider.SetError(this.mTextInstID, string.Empty);
                this.mErrorProvider.SetError(this.mTextInstID, string.Format(TextResource.Error_HexInt_Range, "[0...FF]"));
            }
        }

        #endregion

        #region predefined conditions

        /// <summary>
        /// Loads predefined conditions to MFData data set.
        /// 
        /// Intended to collect often used combinations of states so user intervention can be skipped.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mButtonPredefinedFBlock_Click(object sender, EventArgs e)
        {
            // Each preset button loads a condition set into mData and then redraws; fields that
            // still carry an error keep their text, because UpdateGUI skips them.
            mData.LoadPredefinedConditionFBlock();
            UpdateGUI();
        }

        /// <summary>
        /// Loads predefined conditions to MFData data set for MHP related messages.
        /// 
        /// Intended to collect often used combinations of states so user intervention can be skipped.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mButtonMHPOnly_Click(object sender, EventArgs e)
        {
            // Loads the MHP-only preset into mData and refreshes all controls from it.
            mData.LoadPredefinedConditionMHPOnly();
            UpdateGUI();
        }

        /// <summary>
        /// Loads predefined conditions to MFData data set for CMS/AMS messages.
        /// 
        /// Intended to collect often used combinations of states so user intervention can be skipped.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mButtonCMS_AMS_Click(object sender, EventArgs e)
        {
            // Loads the CMS/AMS preset into mData and refreshes all controls from it.
            mData.LoadPredefinedConditionCMS_AMS();
            UpdateGUI();
        }

        /// <summary>
        /// Loads predefined conditions to MFData data set for FBlock/Function/OpType messages.
        /// 
        /// Intended to collect often used combinations of states so user intervention can be skipped.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mButtonFCat_Click(object sender, EventArgs e)
        {
            // Loads the FBlock/function/op-type preset into mData and refreshes all controls from
            // it.
            mData.LoadPredefinedConditionFCat();
            UpdateGUI();
        }

        /// <summary>
        /// Loads the predefined reset conditions to MFData data set.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mButtonReset_Click(object sender, EventArgs e)
        {
            // Loads the reset preset into mData and refreshes all controls from it.
            mData.LoadPredefinedConditionReset();
            UpdateGUI();
        }

        /// <summary>
        /// Loads the address preset into mData and redraws, in the same way as the other preset
        /// buttons.
        /// </summary>
        private void mButtonAdr_Click(object sender, EventArgs e)
        {
            mData.LoadPredefinedConditionAddress();
            UpdateGUI();
        }
        #endregion

        #region component designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The ErrorProvider is constructed with this container, so disposing components also
            // disposes it; the child controls are released by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Only contains initialization of components.")]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MFDialog));
            this.labelChannel = new System.Windows.Forms.Label();
            this.mComboChannel = new System.Windows.Forms.ComboBox();
            this.mTextSource = new System.Windows.Forms.TextBox();
            this.mTextDestination = new System.Windows.Forms.TextBox();
            this.labelSource = new System.Windows.Forms.Label();
            this.labelDestination = new System.Windows.Forms.Label();
            this.mComboFBlock = new System.Windows.Forms.ComboBox();
            this.mTextInstID = new System.Windows.Forms.TextBox();
            this.mComboFunction = new System.Windows.Forms.ComboBox();
            this.mComboOpType = new System.Windows.Forms.ComboBox();
            this.labelFBlock = new System.Windows.Forms.Label();
            this.labelInstID = new System.Windows.Forms.Label();
            this.labelFunction = new System.Windows.Forms.Label();
            this.labelOpType = new System.Windows.Forms.Label();
            this.mCheckTx = new System.Windows.Forms.CheckBox();
            this.mCheckRx = new System.Windows.Forms.CheckBox();
            this.mCheckSpy = new System.Windows.Forms.CheckBox();
            this.mCheckCMS = new System.Windows.Forms.CheckBox();
            this.mCheckAMS = new System.Windows.Forms.CheckBox();
            this.mCheckMHPCombiner = new System.Windows.Forms.CheckBox();
            this.mCheckMHPObserver = new System.Windows.Forms.CheckBox();
            this.mButtonOK = new System.Windows.Forms.Button();
            this.mButtonCancel = new System.Windows.Forms.Button();
            this.mButtonHelp = new System.Windows.Forms.Button();
            this.groupBoxDirection = new System.Windows.Forms.GroupBox();
            this.groupBoxProtocol = new System.Windows.Forms.GroupBox();
            this.mCheckMHP = new System.Windows.Forms.CheckBox();
            this.mErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxPredefinedConditions = new System.Windows.Forms.GroupBox();
            this.mButtonAdr = new System.Windows.Forms.Button();
            this.mButtonFCat = new System.Windows.Forms.Button();
            this.mButtonCMS_AMS = new System.Windows.Forms.Button();
            this.mButtonReset = new System.Windows.Forms.Button();
            this.mButtonMHPOnly = new System.Windows.Forms.Button();
            this.mButtonPredefinedFBlock = new System.Windows.Forms.Button();
            this.groupBoxDirection.SuspendLayout();
            this.groupBoxProtocol.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).BeginInit();
            this.groupBoxPredefinedConditions.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelChannel
            // 
            resources.ApplyResources(this.labelChannel, "labelChannel");
            this.labelChannel.Name = "labelChannel";
            // 
            // mComboChannel
            // 
            this.mComboChannel.AllowDrop = true;
            this.mComboChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mComboChannel.FormattingEnabled = true;
            resources.ApplyResources(this.mComboChannel, "mComboChannel");
            this.mComboChannel.Name = "mComboChannel";
            this.mComboChannel.SelectionChangeCommitted += new System.EventHandler(this.mComboChannel_SelectionChangeCommitted);
            // 
            // mTextSource
            // 
            this.mErrorProvider.SetIconAlignment(this.mTextSource, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mTextSource.IconAlignment"))));
            resources.ApplyResources(this.mTextSource, "mTextSource");
            this.mTextSource.Name = "mTextSource";
            this.mTextSource.Validating += new System.ComponentModel.CancelEventHandler(this.mTextSource_Validating);
            this.mTextSource.Validated += new System.EventHandler(this.Control_Validated);
            // 
            // mTextDestination
            // 
            this.mErrorProvider.SetIconAlignment(this.mTextDestination, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mTextDestination.IconAlignment"))));
            resources.ApplyResources(this.mTextDestination, "mTextDestination");
            this.mTextDestination.Name = "mTextDestination";
            this.mTextDestination.Validating += new System.ComponentModel.CancelEventHandler(this.mTextDestination_Validating);
            this.mTextDestination.Validated += new System.EventHandler(this.Control_Validated);
            // 
            // labelSource
            // 
            resources.ApplyResources(this.labelSource, "labelSource");
            this.labelSource.Name = "labelSource";
            // 
            // labelDestination
            // 
            resources.ApplyResources(this.labelDestination, "labelDestination");
            this.labelDestination.Name = "labelDestination";
            // 
            // mComboFBlock
            // 
            this.mComboFBlock.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.mComboFBlock.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.mErrorProvider.SetIconAlignment(this.mComboFBlock, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mComboFBlock.IconAlignment"))));
            resources.ApplyResources(this.mComboFBlock, "mComboFBlock");
            this.mComboFBlock.Name = "mComboFBlock";
            this.mComboFBlock.SelectedIndexChanged += new System.EventHandler(this.mComboFBlock_SelectedIndexChanged);
            this.mComboFBlock.Validating += new System.ComponentModel.CancelEventHandler(this.mComboFBlock_Validating);
            this.mComboFBlock.Validated += new System.EventHandler(this.Control_Validated);
            // 
            // mTextInstID
            // 
            this.mErrorProvider.SetIconAlignment(this.mTextInstID, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mTextInstID.IconAlignment"))));
            resources.ApplyResources(this.mTextInstID, "mTextInstID");
            this.mTextInstID.Name = "mTextInstID";
            this.mTextInstID.Validating += new System.ComponentModel.CancelEventHandler(this.mTextInstID_Validating);
            this.mTextInstID.Validated += new System.EventHandler(this.Control_Validated);
            // 
            // mComboFunction
            // 
            this.mComboFunction.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.mComboFunction.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.mErrorProvider.SetIconAlignment(this.mComboFunction, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mComboFunction.IconAlignment"))));
            resources.ApplyResources(this.mComboFunction, "mComboFunction");
            this.mComboFunction.Name = "mComboFunction";
            this.mComboFunction.SelectedIndexChanged += new System.EventHandler(this.mComboFunction_SelectedIndexChanged);
            this.mComboFunction.Validating += new System.ComponentModel.CancelEventHandler(this.mComboFunction_Validating);
            this.mComboFunction.Validated += new System.EventHandler(this.Control_Validated);
            // 
            // mComboOpType
            // 
            this.mComboOpType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.mComboOpType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.mErrorProvider.SetIconAlignment(this.mComboOpType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mComboOpType.IconAlignment"))));
            resources.ApplyResources(this.mComboOpType, "mComboOpType");
            this.mComboOpType.Name = "mComboOpType";
            this.mComboOpType.SelectedIndexChanged += new System.EventHandler(this.mComboOpType_SelectedIndexChanged);
            this.mComboOpType.Validating += new System.ComponentModel.CancelEventHandler(this.mComboOpType_Validating);
            this.mComboOpType.Validated += new System.EventHandler(this.Control_Validated);
            // 
            // labelFBlock
            // 
            resources.ApplyResources(this.labelFBlock, "labelFBlock");
            this.labelFBlock.Name = "labelFBlock";
            // 
            // labelInstID
            // 
            resources.ApplyResources(this.labelInstID, "labelInstID");
            this.labelInstID.Name = "labelInstID";
            // 
            // labelFunction
            // 
            resources.ApplyResources(this.labelFunction, "labelFunction");
            this.labelFunction.Name = "labelFunction";
            // 
            // labelOpType
            // 
            resources.ApplyResources(this.labelOpType, "labelOpType");
            this.labelOpType.Name = "labelOpType";
            // 
            // mCheckTx
            // 
            resources.ApplyResources(this.mCheckTx, "mCheckTx");
            this.mCheckTx.Name = "mCheckTx";
            this.mCheckTx.UseVisualStyleBackColor = true;
            this.mCheckTx.CheckedChanged += new System.EventHandler(this.mCheckTx_CheckedChanged);
            // 
            // mCheckRx
            // 
            resources.ApplyResources(this.mCheckRx, "mCheckRx");
            this.mCheckRx.Name = "mCheckRx";
            this.mCheckRx.UseVisualStyleBackColor = true;
            this.mCheckRx.CheckedChanged += new System.EventHandler(this.mCheckRx_CheckedChanged);
            // 
            // mCheckSpy
            // 
            resources.ApplyResources(this.mCheckSpy, "mCheckSpy");
            this.mCheckSpy.Name = "mCheckSpy";
            this.mCheckSpy.UseVisualStyleBackColor = true;
            this.mCheckSpy.CheckedChanged += new System.EventHandler(this.mCheckSpy_CheckedChanged);
            // 
            // mCheckCMS
            // 
            resources.ApplyResources(this.mCheckCMS, "mCheckCMS");
            this.mCheckCMS.Name = "mCheckCMS";
            this.mCheckCMS.UseVisualStyleBackColor = true;
            this.mCheckCMS.CheckedChanged += new System.EventHandler(this.mCheckCMS_CheckedChanged);
            // 
            // mCheckAMS
            // 
            resources.ApplyResources(this.mCheckAMS, "mCheckAMS");
            this.mCheckAMS.Name = "mCheckAMS";
            this.mCheckAMS.UseVisualStyleBackColor = true;
            this.mCheckAMS.CheckedChanged += new System.EventHandler(this.mCheckAMS_CheckedChanged);
            // 
            // mCheckMHPCombiner
            // 
            resources.ApplyResources(this.mCheckMHPCombiner, "mCheckMHPCombiner");
            this.mCheckMHPCombiner.Name = "mCheckMHPCombiner";
            this.mCheckMHPCombiner.UseVisualStyleBackColor = true;
            this.mCheckMHPCombiner.CheckedChanged += new System.EventHandler(this.mCheckMHPCombiner_CheckedChanged);
            // 
            // mCheckMHPObserver
            // 
            resources.ApplyResources(this.mCheckMHPObserver, "mCheckMHPObserver");
            this.mCheckMHPObserver.Name = "mCheckMHPObserver";
            this.mCheckMHPObserver.UseVisualStyleBackColor = true;
            this.mCheckMHPObserver.CheckedChanged += new System.EventHandler(this.mCheckMHPObserver_CheckedChanged);
            // 
            // mButtonOK
            // 
            resources.ApplyResources(this.mButtonOK, "mButtonOK");
            this.mButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.mButtonOK.Name = "mButtonOK";
            this.mButtonOK.UseVisualStyleBackColor = true;
            this.mButtonOK.Click += new System.EventHandler(this.mButtonOK_Click);
            // 
            // mButtonCancel
            // 
            resources.ApplyResources(this.mButtonCancel, "mButtonCancel");
            this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mButtonCancel.Name = "mButtonCancel";
            this.mButtonCancel.UseVisualStyleBackColor = true;
            // 
            // mButtonHelp
            // 
            resources.ApplyResources(this.mButtonHelp, "mButtonHelp");
            this.mButtonHelp.Name = "mButtonHelp";
            this.mButtonHelp.UseVisualStyleBackColor = true;
            // 
            // groupBoxDirection
            // 
            this.groupBoxDirection.Controls.Add(this.mCheckTx);
            this.groupBoxDirection.Controls.Add(this.mCheckRx);
            this.groupBoxDirection.Controls.Add(this.mCheckSpy);
            resources.ApplyResources(this.groupBoxDirection, "groupBoxDirection");
            this.groupBoxDirection.Name = "groupBoxDirection";
            this.groupBoxDirection.TabStop = false;
            // 
            // groupBoxProtocol
            // 
            this.groupBoxProtocol.Controls.Add(this.mCheckMHP);
            this.groupBoxProtocol.Controls.Add(this.mCheckCMS);
            this.groupBoxProtocol.Controls.Add(this.mCheckAMS);
            this.groupBoxProtocol.Controls.Add(this.mCheckMHPCombiner);
            this.groupBoxProtocol.Controls.Add(this.mCheckMHPObserver);
            resources.ApplyResources(this.groupBoxProtocol, "groupBoxProtocol");
            this.groupBoxProtocol.Name = "groupBoxProtocol";
            this.groupBoxProtocol.TabStop = false;
            // 
            // mCheckMHP
            // 
            resources.ApplyResources(this.mCheckMHP, "mCheckMHP");
            this.mCheckMHP.Name = "mCheckMHP";
            this.mCheckMHP.UseVisualStyleBackColor = true;
            this.mCheckMHP.CheckedChanged += new System.EventHandler(this.mCheckMHP_CheckedChanged);
            // 
            // mErrorProvider
            // 
            this.mErrorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.mErrorProvider.ContainerControl = this;
            // 
            // groupBoxPredefinedConditions
            // 
            resources.ApplyResources(this.groupBoxPredefinedConditions, "groupBoxPredefinedConditions");
            this.groupBoxPredefinedConditions.Controls.Add(this.mButtonAdr);
            this.groupBoxPredefinedConditions.Controls.Add(this.mButtonFCat);
            this.groupBoxPredefinedConditions.Controls.Add(this.mButtonCMS_AMS);
            this.groupBoxPredefinedConditions.Controls.Add(this.mButtonReset);
            this.groupBoxPredefinedConditions.Controls.Add(this.mButtonMHPOnly);
            this.groupBoxPredefinedConditions.Controls.Add(this.mButtonPredefinedFBlock);
            this.groupBoxPredefinedConditions.Name = "groupBoxPredefinedConditions";
            this.groupBoxPredefinedConditions.TabStop = false;
            // 
            // mButtonAdr
            // 
            resources.ApplyResources(this.mButtonAdr, "mButtonAdr");
            this.mButtonAdr.Name = "mButtonAdr";
            this.mButtonAdr.UseVisualStyleBackColor = true;
            this.mButtonAdr.Click += new System.EventHandler(this.mButtonAdr_Click);
            // 
            // mButtonFCat
            // 
            resources.ApplyResources(this.mButtonFCat, "mButtonFCat");
            this.mButtonFCat.Name = "mButtonFCat";
            this.mButtonFCat.UseVisualStyleBackColor = true;
            this.mButtonFCat.Click += new System.EventHandler(this.mButtonFCat_Click);
            // 
            // mButtonCMS_AMS
            // 
            resources.ApplyResources(this.mButtonCMS_AMS, "mButtonCMS_AMS");
            this.mButtonCMS_AMS.Name = "mButtonCMS_AMS";
            this.mButtonCMS_AMS.UseVisualStyleBackColor = true;
            this.mButtonCMS_AMS.Click += new System.EventHandler(this.mButtonCMS_AMS_Click);
            // 
            // mButtonReset
            // 
            resources.ApplyResources(this.mButtonReset, "mButtonReset");
            this.mButtonReset.Name = "mButtonReset";
            this.mButtonReset.UseVisualStyleBackColor = true;
            this.mButtonReset.Click += new System.EventHandler(this.mButtonReset_Click);
            // 
            // mButtonMHPOnly
            // 
            resources.ApplyResources(this.mButtonMHPOnly, "mButtonMHPOnly");
            this.mButtonMHPOnly.Name = "mButtonMHPOnly";
            this.mButtonMHPOnly.UseVisualStyleBackColor = true;
            this.mButtonMHPOnly.Click += new System.EventHandler(this.mButtonMHPOnly_Click);
            // 
            // mButtonPredefinedFBlock
            // 
            resources.ApplyResources(this.mButtonPredefinedFBlock, "mButtonPredefinedFBlock");
            this.mButtonPredefinedFBlock.Name = "mButtonPredefinedFBlock";
            this.mButtonPredefinedFBlock.UseVisualStyleBackColor = true;
            this.mButtonPredefinedFBlock.Click += new System.EventHandler(this.mButtonPredefinedFBlock_Click);
            // 
            // MFDialog
            // 
            this.AcceptButton = this.mButtonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.CancelButton = this.mButtonCancel;
            this.Controls.Add(this.groupBoxPredefinedConditions);
            this.Controls.Add(this.groupBoxProtocol);
            this.Controls.Add(this.groupBoxDirection);
            this.Controls.Add(this.mButtonHelp);
            this.Controls.Add(this.mButtonCancel);
            this.Controls.Add(this.mButtonOK);
            this.Controls.Add(this.labelOpType);
            this.Controls.Add(this.labelFunction);
            this.Controls.Add(this.labelInstID);
            this.Controls.Add(this.labelFBlock);
            this.Controls.Add(this.mComboOpType);
            this.Controls.Add(this.mComboFunction);
            this.Controls.Add(this.mTextInstID);
            this.Controls.Add(this.mComboFBlock);
            this.Controls.Add(this.labelDestination);
            this.Controls.Add(this.labelSource);
            this.Controls.Add(this.mTextDestination);
            this.Controls.Add(this.mTextSource);
            this.Controls.Add(this.mComboChannel);
            this.Controls.Add(this.labelChannel);
            this.MinimizeBox = false;
            this.Name = "MFDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Resize += new System.EventHandler(this.MFDialog_Resize);
            this.groupBoxDirection.ResumeLayout(false);
            this.groupBoxDirection.PerformLayout();
            this.groupBoxProtocol.ResumeLayout(false);
            this.groupBoxProtocol.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
            this.groupBoxPredefinedConditions.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Control fields created and laid out in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Label labelChannel;
        private System.Windows.Forms.TextBox mTextSource;
        private System.Windows.Forms.TextBox mTextDestination;
        private System.Windows.Forms.Label labelSource;
        private System.Windows.Forms.Label labelDestination;
        private System.Windows.Forms.ComboBox mComboFBlock;
        private System.Windows.Forms.TextBox mTextInstID;
        private System.Windows.Forms.ComboBox mComboFunction;
        private System.Windows.Forms.ComboBox mComboOpType;
        private System.Windows.Forms.Label labelFBlock;
        private System.Windows.Forms.Label labelInstID;
        private System.Windows.Forms.Label labelFunction;
        private System.Windows.Forms.Label labelOpType;
        private System.Windows.Forms.CheckBox mCheckTx;
        private System.Windows.Forms.CheckBox mCheckRx;
        private System.Windows.Forms.CheckBox mCheckSpy;
        private System.Windows.Forms.CheckBox mCheckCMS;
        private System.Windows.Forms.CheckBox mCheckAMS;
        private System.Windows.Forms.CheckBox mCheckMHPCombiner;
        private System.Windows.Forms.CheckBox mCheckMHPObserver;
        private System.Windows.Forms.Button mButtonOK;
        private System.Windows.Forms.Button mButtonCancel;
        /// <summary>
        /// Items are "MOST all" followed by one entry per channel, so the selected index is the
        /// channel number.
        /// </summary>
        private System.Windows.Forms.ComboBox mComboChannel;
        private System.Windows.Forms.Button mButtonHelp;
        private System.Windows.Forms.GroupBox groupBoxDirection;
        private System.Windows.Forms.GroupBox groupBoxProtocol;
        private System.Windows.Forms.CheckBox mCheckMHP;
        /// <summary>
        /// Holds one error text per control; a non-empty text is the only record that a field is
        /// invalid, and it is read by HasError and MarkFirstControlWithError.
        /// </summary>
        private System.Windows.Forms.ErrorProvider mErrorProvider;
        private System.Windows.Forms.GroupBox groupBoxPredefinedConditions;
        private System.Windows.Forms.Button mButtonPredefinedFBlock;
        private System.Windows.Forms.Button mButtonMHPOnly;
        private System.Windows.Forms.Button mButtonCMS_AMS;
        private System.Windows.Forms.Button mButtonFCat;
        private System.Windows.Forms.Button mButtonAdr;
        private System.Windows.Forms.Button mButtonReset;
        #endregion
    }
}
