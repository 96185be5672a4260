/*
 * Drives the MOST message filter dialog through CANoeMFDialogControl and checks what it reads from
 * and writes into a ConfigMostMessage, using the catalog loaded from FCat.xml. Every test starts
 * from the message set up in the constructor: channel 1 of 2, source 0x0100, destination -1,
 * FBlock 0x31, instance 0x01, function 0x200, op type 0xC, TX and RX, and CMS. Run opens the
 * dialog modally, and a timer hands the shown MFDialog to the test's action. That action works
 * through Type and Press as a user would, and must close the dialog with OK or Cancel, or
 * ShowDialog would not return. After the dialog closes, MFData.ToString gives a readable view of
 * the message to check against.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Vector.MOST;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Vector.CANalyzer.MOST.FilterDialog.GUI.Tests
{
    /// <summary>
    /// Tests run one at a time, as the assembly attribute sets, because Run finds the dialog
    /// through the process-wide Application.OpenForms and expects a single MFDialog there.
    /// </summary>
    public class MFDialogTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets a freshly loaded catalog
        /// and a fresh message, and no test sees another's changes.
        /// </summary>
        private readonly MostApplication mApp = new MostApplication("FCat.xml");
        private readonly ConfigMostMessage mMessage = new ConfigMostMessage(2);

        public MFDialogTests()
        {
            mMessage.SetChannel(1);
            mMessage.SetSourceAddress(0x0100);
            // Destination -1 is the wildcard; the dialog is expected to show it as *.
            mMessage.SetDestinationAddress(-1);
            mMessage.SetFBlock(0x31);
            mMessage.SetInstId(0x01);
            mMessage.SetFunction(0x200);
            mMessage.SetOpType(0xC);
            mMessage.SetDir(true, true);
            mMessage.SetProtocol(true, false);
        }

        [Fact]
        public void MFDataHoldsMessageConditionAndCatalogFBlocks()
        {
            MFData data = new MFData(mMessage, mApp);

            string text = data.ToString();
            // Values print in hex without padding, so 0x0100 gives 100, and channel 1 of the 2
            // channels gives 1 / 2.
            Assert.Contains("Channel     = 1 / 2\n", text);
            Assert.Contains("Source      = 100\n", text);
            Assert.Contains("FBlock      = 31\n", text);
            Assert.Contains("Function    = 200\n", text);
            Assert.Contains("OpType      = C\n", text);
            // Each set flag is printed followed by a space, so TX and RX give TX RX with a
            // trailing space.
            Assert.Contains("Direction   = TX RX \n", text);
            Assert.Contains("Protocol    = CMS \n", text);
            // Expected counts of the catalog lists that MFData reads for this message from
            // FCat.xml.
            Assert.Equal(2, data.FBlockList.Count);
            Assert.Equal(2, data.FunctionList.Count);
            Assert.Equal(2, data.OpTypeList.Count);
        }

        [Fact]
        public void OpenShowsMessageCondition()
        {
            Run(false, dialog =>
            {
                ComboBox channel = Find<ComboBox>(dialog, "mComboChannel");
                // The channel list holds a leading MOST all entry, then one entry for each of the
                // 2 channels the message was created with.
                Assert.Equal(new[] { "MOST all", "MOST 1", "MOST 2" }, Texts(channel));
                Assert.Equal("MOST 1", channel.Text);
                // Text fields show padded hex (0x0100 as 0100, instance 0x01 as 01) and -1 as *.
                // List fields show the catalog name with the hex id in brackets.
                Assert.Equal("0100", Find<TextBox>(dialog, "mTextSource").Text);
                Assert.Equal("*", Find<TextBox>(dialog, "mTextDestination").Text);
                Assert.Equal("AudioDiskPlayer (31)", Find<ComboBox>(dialog, "mComboFBlock").Text);
                Assert.Equal("01", Find<TextBox>(dialog, "mTextInstID").Text);
                Assert.Equal("DeckStatus (200)", Find<ComboBox>(dialog, "mComboFunction").Text);
                Assert.Equal("Status (C)", Find<ComboBox>(dialog, "mComboOpType").Text);
                Assert.True(Find<CheckBox>(dialog, "mCheckRx").Checked);
                Assert.True(Find<CheckBox>(dialog, "mCheckCMS").Checked);
                Assert.False(Find<CheckBox>(dialog, "mCheckAMS").Checked);
                Press(dialog, "mButtonCancel");
            });
        }

        [Fact]
        public void OkWritesConditionIntoMessage()
        {
            bool result = Run(false, dialog =>
            {
                Type(dialog, "mTextSource", "0200");
                Find<ComboBox>(dialog, "mComboFBlock").SelectedIndex = 1;
                Find<CheckBox>(dialog, "mCheckSpy").Checked = true;
                Find<CheckBox>(dialog, "mCheckMHPObserver").Checked = true;
                Press(dialog, "mButtonOK");
            });

            Assert.True(result);
            Assert.Equal(0x0200, mMessage.GetSourceAddress());
            // Index 1 of the FBlock list is expected to stand for FBlock 0x01. Direction was left
            // untouched, so it keeps TX from the constructor.
            Assert.Equal(0x01, mMessage.GetFBlock());
            Assert.True(mMessage.IsSpy());
            Assert.True(mMessage.IsMHPObserver());
            Assert.True(mMessage.IsTx());
        }

        [Fact]
        public void ValueFilterDisablesListsAndKeepsTheirIds()
        {
            // With a value filter configured, the three catalog lists are disabled. Pressing Adr
            // would set FBlock, InstID, function and op type to -1 (see the theory below). Here,
            // though, only the InstID text field is expected to take -1, while the disabled lists
            // keep their ids.
            bool result = Run(true, dialog =>
            {
                Assert.False(Find<ComboBox>(dialog, "mComboFBlock").Enabled);
                Assert.False(Find<ComboBox>(dialog, "mComboFunction").Enabled);
                Assert.False(Find<ComboBox>(dialog, "mComboOpType").Enabled);
                Press(dialog, "mButtonAdr");
                Press(dialog, "mButtonOK");
            });

            Assert.True(result);
            Assert.Equal(-1, mMessage.GetInstID());
            Assert.Equal(0x31, mMessage.GetFBlock());
            Assert.Equal(0x200, mMessage.GetFunction());
            Assert.Equal(0xC, mMessage.GetOpType());
        }

        [Fact]
        public void CancelLeavesMessageUnchanged()
        {
            bool result = Run(false, dialog =>
            {
                Type(dialog, "mTextSource", "0200");
                Press(dialog, "mButtonPredefinedFBlock");
                Press(dialog, "mButtonCancel");
            });

            // Even after a predefined button has changed channel and Spy, Cancel must leave every
            // checked value as the constructor set it, and ShowDialog returns false.
            Assert.False(result);
            Assert.Equal(0x0100, mMessage.GetSourceAddress());
            Assert.Equal(1u, mMessage.GetChannel());
            Assert.False(mMessage.IsSpy());
        }

        [Fact]
        public void CatalogListsFollowChosenFBlockAndFunction()
        {
            // The function box is then expected to show just 123, with no catalog name, and the op
            // type list only the * wildcard.
            mMessage.SetFunction(0x123);
            Run(false, dialog =>
            {
                ComboBox fblock = Find<ComboBox>(dialog, "mComboFBlock");
                ComboBox function = Find<ComboBox>(dialog, "mComboFunction");
                ComboBox opType = Find<ComboBox>(dialog, "mComboOpType");
                Assert.Equal("123", function.Text);
                Assert.Equal(new[] { "*" }, Texts(opType));

                // Each list is rebuilt from the current choice in the list above it. Index 0 is
                // the * wildcard, which leaves the list below with only *.
                fblock.SelectedIndex = 1;
                Assert.Equal(new[] { "*", "FBlockIDs (000)" }, Texts(function));

                fblock.SelectedIndex = 2;
                function.SelectedIndex = 2;
                Assert.Equal(new[] { "*", "Get (1)" }, Texts(opType));

                fblock.SelectedIndex = 0;
                Assert.Equal(new[] { "*" }, Texts(function));
                Press(dialog, "mButtonCancel");
            });
        }

        [Fact]
        public void ChoosingChannelReloadsFields()
        {
            bool result = Run(false, dialog =>
            {
                ComboBox channel = Find<ComboBox>(dialog, "mComboChannel");
                channel.SelectedIndex = 2;
                // Setting SelectedIndex from code does not raise SelectionChangeCommitted, which
                // WinForms raises only for a user's choice. The protected
                // OnSelectionChangeCommitted is therefore invoked by reflection, so the dialog
                // reacts as it would to a user.
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(channel, new object[] { EventArgs.Empty });
                Assert.Equal("MOST 2", channel.Text);
                Press(dialog, "mButtonOK");
            });

            Assert.True(result);
            Assert.Equal(2u, mMessage.GetChannel());
        }

        [Fact]
        public void OkWithBadFieldShowsErrorAndKeepsDialogOpen()
        {
            string caption = null;
            bool focused = false;
            bool result = Run(false, dialog =>
            {
                // 10000 is one above the FFFF limit of the destination field.
                Type(dialog, "mTextDestination", "10000");
                // Polls every 100 ms for any open form other than the dialog, keeps its caption
                // and closes it, so an error box shown during the OK click cannot hold the test.
                Timer closer = new Timer { Interval = 100 };
                closer.Tick += delegate
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != dialog);
                    if (box != null)
                    {
                        closer.Stop();
                        caption = box.Text;
                        box.Close();
                    }
                };
                closer.Start();
                Press(dialog, "mButtonOK");
                // Read before Cancel: after the error, the bad field is expected to hold focus and
                // the dialog to stay open.
                focused = Find<TextBox>(dialog, "mTextDestination").Focused;
                Assert.True(dialog.Visible);
                Press(dialog, "mButtonCancel");
            });

            Assert.False(result);
            Assert.Equal("MOST Message Filter", caption);
            Assert.True(focused);
        }

        [Theory]
        [InlineData("mTextSource", "10000", "[0...FFFF]", "*", "Source      = FFFFFFFFFFFFFFFF")]
        [InlineData("mTextDestination", "10000", "[0...FFFF]", "FFFF", "Destination = FFFF")]
        [InlineData("mComboFBlock", "100", "[0...FF]", "FF", "FBlock      = FF")]
        [InlineData("mTextInstID", "100", "[0...FF]", "*", "InstID      = FFFF")]
        [InlineData("mComboFunction", "1000", "[0...FFF]", "FFF", "Function    = FFF")]
        [InlineData("mComboOpType", "10", "[0...F]", "F", "OpType      = F")]
        public void FieldRejectsOutOfRangeAndTakesLimitOrWildcard(string field, string bad, string range, string good, string written)
        {
            bool result = Run(false, dialog =>
            {
                // The dialog's private ErrorProvider is read by reflection to see the message set
                // on each field.
                ErrorProvider errors = (ErrorProvider)typeof(MFDialog).GetField("mErrorProvider", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dialog);
                Control control = Find<Control>(dialog, field);
                // Each bad value is one above the field's range, e.g. 10000 against [0...FFFF].
                // The good value is either the top of the range or the * wildcard, and it must
                // clear the error.
                Type(dialog, field, bad);
                Assert.Contains(range, errors.GetError(control));
                Type(dialog, field, good);
                Assert.Equal("", errors.GetError(control));
                Press(dialog, "mButtonOK");
            });

            Assert.True(result);
            // The expected line follows from the stored value: * stores -1, which prints in long
            // hex as FFFFFFFFFFFFFFFF for Source and in short hex as FFFF for InstID.
            Assert.Contains(written + "\n", new MFData(mMessage, mApp).ToString());
        }

        [Theory]
        [InlineData("mButtonPredefinedFBlock", 0u, -1L, 0x31, -1, -1, -1, "TX RX SPY ", "CMS AMS ", "MHP MHPObs MHPComb ")]
        [InlineData("mButtonMHPOnly", 1u, 0x100L, 0x31, 1, 0x200, 0xC, "TX RX SPY ", "", "MHP MHPObs MHPComb ")]
        [InlineData("mButtonCMS_AMS", 1u, 0x100L, 0x31, 1, 0x200, 0xC, "TX RX SPY ", "CMS AMS ", "")]
        [InlineData("mButtonFCat", 0u, -1L, 0x31, -1, 0x200, 0xC, "TX RX SPY ", "CMS AMS ", "MHP MHPObs MHPComb ")]
        [InlineData("mButtonAdr", 1u, 0x100L, -1, -1, -1, -1, "TX RX SPY ", "CMS AMS ", "MHP MHPObs MHPComb ")]
        [InlineData("mButtonReset", 1u, 0x100L, 0x31, 1, 0x200, 0xC, "TX RX ", "CMS ", "")]
        public void PredefinedConditionLoadsIntoFields(string button, uint channel, long source, int fblock, int instId, int function, int opType, string dir, string protocol, string mhp)
        {
            bool result = Run(false, dialog =>
            {
                // Predefined then Reset puts the fields into a known state before the button under
                // test, so each row checks only what its own button sets. The Reset row expects
                // exactly the constructor's condition back.
                Press(dialog, "mButtonPredefinedFBlock");
                Press(dialog, "mButtonReset");
                Press(dialog, button);
                Press(dialog, "mButtonOK");
            });

            Assert.True(result);
            string text = new MFData(mMessage, mApp).ToString();
            Assert.Contains("Channel     = " + channel + " / 2\n", text);
            Assert.Contains("Source      = " + source.ToString("X") + "\n", text);
            Assert.Contains("FBlock      = " + fblock.ToString("X") + "\n", text);
            // The short casts give -1 as FFFF, the width InstID and OpType print in; FBlock and
            // Function are int, so -1 prints as FFFFFFFF.
            Assert.Contains("InstID      = " + ((short)instId).ToString("X") + "\n", text);
            Assert.Contains("Function    = " + function.ToString("X") + "\n", text);
            Assert.Contains("OpType      = " + ((short)opType).ToString("X") + "\n", text);
            // An empty expected value, as in the Reset row's ProtocolMHP, means no flag of that
            // group is set.
            Assert.Contains("Direction   = " + dir + "\n", text);
            Assert.Contains("Protocol    = " + protocol + "\n", text);
            Assert.Contains("ProtocolMHP = " + mhp + "\n", text);
        }

        [Fact]
        public void HelpCallsClientOnlyWhenSet()
        {
            HelpClient client = new HelpClient();
            // The first run has a client and the second has none. A total of exactly one call
            // shows that Help reached the client once, and did nothing, without failing, when no
            // client was set.
            Run(false, dialog =>
            {
                Press(dialog, "mButtonHelp");
                Press(dialog, "mButtonCancel");
            }, client);
            Run(false, dialog =>
            {
                Press(dialog, "mButtonHelp");
                Press(dialog, "mButtonCancel");
            });

            Assert.Equal(1, client.Calls);
        }

        [Fact]
        public void WideningSpreadsRowToPredefinedBoxBorder()
        {
            Run(false, dialog =>
            {
                Control fblock = Find<Control>(dialog, "mComboFBlock");
                Control instId = Find<Control>(dialog, "mTextInstID");
                Control function = Find<Control>(dialog, "mComboFunction");
                Control opType = Find<Control>(dialog, "mComboOpType");
                int width = fblock.Width;
                // Widening by 200 pixels is expected to widen FBlock and Function equally and keep
                // the gaps between the four fields equal. OpType's right edge should stay on the
                // predefined conditions box's right border, and each label should stay over its
                // field.
                dialog.Width += 200;

                Assert.True(fblock.Width > width);
                Assert.Equal(fblock.Width, function.Width);
                Assert.Equal(instId.Left - fblock.Right, function.Left - instId.Right);
                Assert.Equal(function.Left - instId.Right, opType.Left - function.Right);
                Assert.Equal(Find<Control>(dialog, "groupBoxPredefinedConditions").Right, opType.Right);
                Assert.Equal(fblock.Left, Find<Control>(dialog, "labelFBlock").Left);
                Assert.Equal(opType.Left, Find<Control>(dialog, "labelOpType").Left);
                Press(dialog, "mButtonCancel");
            });
        }

        /// <summary>
        /// Opens the dialog as the host does and lets <paramref name="act"/> work on it once it shows.
        /// </summary>
        private bool Run(bool valueFilterConfigured, Action<MFDialog> act, IMFDialogClient client = null)
        {
            CANoeMFDialogControl control = new CANoeMFDialogControl(mApp);
            control.Client = client;
            Exception failure = null;
            // ShowDialog blocks in a modal loop until the dialog closes, so the action cannot run
            // after it. A 50 ms timer, whose Tick runs inside that loop, runs the action instead.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                timer.Stop();
                // Single throws if no MFDialog, or more than one, is open.
                MFDialog dialog = Application.OpenForms.OfType<MFDialog>().Single();
                try
                {
                    act(dialog);
                }
                catch (Exception e)
                {
                    // An exception raised inside the modal loop is kept, and setting DialogResult
                    // closes the modal dialog so that ShowDialog returns. The failure is then
                    // rethrown below as the inner exception.
                    failure = e;
                    dialog.DialogResult = DialogResult.Abort;
                }
            };
            timer.Start();
            // The tests expect true after OK and false after Cancel.
            bool result = control.ShowDialog(null, mMessage, valueFilterConfigured);
            if (failure != null)
            {
                throw new Exception("in the dialog", failure);
            }
            return result;
        }

        private static T Find<T>(Form dialog, string name) where T : Control
        {
            // Searches all nested controls; Single fails the test if the name matches no control
            // or several.
            return (T)dialog.Controls.Find(name, true).Single();
        }

        private static string[] Texts(ComboBox box)
        {
            // Item texts as the list shows them, so whole lists can be compared.
            return box.Items.Cast<object>().Select(i => i.ToString()).ToArray();
        }

        /// <summary>
        /// Types into a field and leaves it, as a user does.
        /// </summary>
        private static void Type(Form dialog, string name, string text)
        {
            Control field = Find<Control>(dialog, name);
            // The field is focused first so that it is really left afterwards. Moving focus to the
            // channel box raises its Leave and Validating events, and the error tests expect the
            // value to have been checked at that point.
            field.Focus();
            if (field is ComboBox)
            {
                // typing drops the list's choice
                ((ComboBox)field).SelectedIndex = -1;
            }
            field.Text = text;
            Find<Control>(dialog, "mComboChannel").Focus();
        }

        /// <summary>
        /// Presses a button as a user does: focus moves to it, then it is clicked.
        /// </summary>
        private static void Press(Form dialog, string name)
        {
            Button button = Find<Button>(dialog, name);
            // Focusing the button first makes the field being edited lose focus and run its checks
            // before the click, as a real click would.
            button.Focus();
            button.PerformClick();
        }

        private class HelpClient : IMFDialogClient
        {
            /// <summary>
            /// Count of ShowHelp calls, read by the help test.
            /// </summary>
            public int Calls;

            public void ShowHelp()
            {
                Calls++;
            }
        }
    }
}
