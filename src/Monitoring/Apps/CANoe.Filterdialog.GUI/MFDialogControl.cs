/*
 * Opens a modal dialog for a MOST message filter, where the user edits a working copy of the
 * settings held in an MFData object. The edited values are written back to the message only when
 * the user confirms with OK. MFData loads every filter field from the message. It also fetches
 * FBlock, function and op type node lists from the application's FCat database, keyed by the
 * current channel, FBlock, instance and function. Help button clicks go to an optional client.
 * ComboBoxItem formats a list entry as a name plus a hex id, or as a bare "*" for the wildcard
 * entry, which carries id -1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Vector.CANalyzer;
using Vector.MOST;

namespace Vector.CANalyzer.MOST.FilterDialog.GUI
{
    public abstract class MFDialogControl
    {
        /// <summary>
        /// The constructor is internal, so outside code creates instances only through a derived
        /// class such as CANoeMFDialogControl; the application is kept so each ShowDialog call can
        /// build its MFData.
        /// </summary>
        internal MFDialogControl(IApplication app)
        {
            mApp = app;
        }

        /// <summary>
        /// Stays null until Client is assigned; until then help clicks do nothing.
        /// </summary>
        private IMFDialogClient mClient = null;
        private IApplication mApp;

        /// <summary>
        /// Write-only, and it may be reassigned or set back to null at any time, because
        /// HelpButton_Click reads it on each click.
        /// </summary>
        public IMFDialogClient Client
        {
            set
            { mClient = value; }
        }

        /// <summary>
        /// Returns true only for DialogResult.OK, and only then writes to the message. Any other
        /// result leaves the message unchanged. Each call builds a fresh MFData from the message,
        /// so edits from a cancelled dialog are discarded rather than carried into the next call.
        /// </summary>
        public bool ShowDialog(IWin32Window parent, IConfigMostMessageNET message, bool valueFilterConfigured)
        {
            MFData data = new MFData(message, mApp);
            MFDialog dialog = new MFDialog(data, valueFilterConfigured);
            // The handler is attached to a dialog created for this call only, so handlers do not
            // pile up across calls.
            dialog.ConcreteHelpButton.Click += new EventHandler(HelpButton_Click);
            DialogResult result = dialog.ShowDialog(parent);
            if (result == DialogResult.OK)
            {
                //apply settings
                message.SetChannel(data.Channel);
                message.SetSourceAddress(data.SourceAddress);
                message.SetDestinationAddress(data.DestinationAddress);
                message.SetInstId(data.InstID);
                // When a value filter is configured, the dialog's FBlock, function and op type are
                // not applied, and the message keeps the values it already had for them.
                if (!valueFilterConfigured)
                {
                    message.SetFBlock(data.FBlock);
                    message.SetFunction(data.Function);
                    message.SetOpType(data.OpType);
                }
                // The direction, protocol and MHP flags are set in pairs or triples through
                // combined setters, so each group is written as a whole.
                message.SetDir(data.Tx, data.Rx);
                message.SetSpy(data.Spy);
                message.SetProtocol(data.CMS, data.AMS);
                message.SetProtocolMHP(data.MHP, data.MHPObserver, data.MHPCombiner);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Forwards the click to the client, if one is set.
        /// </summary>
        private void HelpButton_Click(object sender, EventArgs e)
        {
            if (mClient != null)
            {
                mClient.ShowHelp();
            }
        }

    }

    public class CANoeMFDialogControl : MFDialogControl
    {
        /// <summary>
        /// Exposes a public constructor over the internal base constructor and adds no behaviour.
        /// </summary>
        public CANoeMFDialogControl(IApplication app) : base(app) { }
    }


    class ComboBoxItem
    {
        /// <summary>
        /// The len parameter is the minimum number of hex digits used when the id is shown.
        /// </summary>
        public ComboBoxItem(string name, int id, int len)
        {
            mName = name;
            mId = id;
            mIdLen = len;
        }

        /// <summary>
        /// Wildcard entry: it shows as "*" and has id -1.
        /// </summary>
        public ComboBoxItem()
        {
            mWildcard = true;
            mName = "*";
            mId = -1;
            mIdLen = 1;
        }

        public int id
        {
            get
            {
                return mId;
            }
        }

        /// <summary>
        /// For example, name "Name", id 0x2A and len 4 give the format "X4", so the text is "Name
        /// (002A)". A wildcard entry shows only its name, "*".
        /// </summary>
        public override string ToString()
        {
            if (wildcard)
            {
                return mName;
            }
            else
            {
                return mName + " (" + mId.ToString("X" + mIdLen) + ")";
            }
        }
        private string mName;
        private int mId;
        private int mIdLen;
        public bool wildcard
        {
            get
            {
                return mWildcard;
            }
        }
        private bool mWildcard = false;
    }



    public class MFData
    {
        /// <summary>
        /// The cast throws InvalidCastException if the application does not implement
        /// IMostApplication. With a null message, every field keeps its default of 0 or false, so
        /// the lists are fetched for channel 0, FBlock 0, instance 0 and function 0.
        /// </summary>
        public MFData(IConfigMostMessageNET message, IApplication app)
        {
            mApp = app;
            mFCatDatabase = ((IMostApplication)mApp).MostFCatDatabase;
            mMessage = message;
            if (mMessage != null)
            {
                LoadFromMessage();
            }
            // The lists are fetched after LoadFromMessage so that they use the message's channel,
            // FBlock, instance and function. The refresh order is not significant, because each
            // refresh reads only fields and not the other lists.
            refreshFBlockList();
            refreshFunctionList();
            refreshOpTypeList();
        }

        /// <summary>
        /// Overwrites every editable field with the message's value but does not refresh the lists.
        /// </summary>
        private void LoadFromMessage()
        {
            mChannelCount = mMessage.GetChannelCount();
            mChannel = mMessage.GetChannel();
            mSourceAddress = mMessage.GetSourceAddress();
            mDestinationAddress = mMessage.GetDestinationAddress();
            mFBlock = mMessage.GetFBlock();
            mInstID = mMessage.GetInstID();
            mFunction = mMessage.GetFunction();
            mOpType = mMessage.GetOpType();
            mTx = mMessage.IsTx();
            mRx = mMessage.IsRx();
            mSpy = mMessage.IsSpy();
            mCMS = mMessage.IsCMS();
            mAMS = mMessage.IsAMS();
            mMHP = mMessage.IsMHP();
            mMHPCombiner = mMessage.IsMHPCombiner();
            mMHPObserver = mMessage.IsMHPObserver();
        }

        /// <summary>
        /// Depends only on mChannel, so call it again after Channel changes; the old list is
        /// replaced, not updated in place.
        /// </summary>
        public void refreshFBlockList()
        {
            mFBlockList = mFCatDatabase.GetAllFBlockNodes(mChannel, "");
        }

        public void refreshFunctionList()
        {
            // Negative ids are cast to uint. In an unchecked context, -1 in either the int or the
            // short field becomes 0xFFFFFFFF.
            mFunctionList = mFCatDatabase.GetAllFunctionNodes(mChannel, "", (uint)mFBlock, (uint)mInstID);
        }

        public void refreshOpTypeList()
        {
            // Depends on channel, FBlock, instance and function, so call it again after any of
            // them changes.
            mOpTypeList = mFCatDatabase.GetAllOpTypeNodes(mChannel, "", (uint)mFBlock, (uint)mInstID, (uint)mFunction);
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // A diagnostic snapshot stamped with the current time. Hex output shows -1 according
            // to the field's width: "FFFFFFFFFFFFFFFF" for the long addresses, "FFFFFFFF" for the
            // int FBlock and function, and "FFFF" for the short instance and op type.
            sb.Append("Current state: [" + DateTime.Now.ToString("HH:mm:ss") + "]\n");
            sb.Append("**************\n");
            sb.Append("Channel     = " + mChannel + " / " + mChannelCount + "\n");
            sb.Append("Source      = " + mSourceAddress.ToString("X") + "\n");
            sb.Append("Destination = " + mDestinationAddress.ToString("X") + "\n");
            sb.Append("FBlock      = " + mFBlock.ToString("X") + "\n");
            sb.Append("InstID      = " + mInstID.ToString("X") + "\n");
            sb.Append("Function    = " + mFunction.ToString("X") + "\n");
            sb.Append("OpType      = " + mOpType.ToString("X") + "\n");
            sb.Append("Direction   = " + (mTx ? "TX " : "") + (mRx ? "RX " : "") + (mSpy ? "SPY " : "") + "\n");
            sb.Append("Protocol    = " + (mCMS ? "CMS " : "") + (mAMS ? "AMS " : "") + "\n");
            sb.Append("ProtocolMHP = " + (mMHP ? "MHP " : "") + (mMHPObserver ? "MHPObs " : "") + (mMHPCombiner ? "MHPComb " : "") + "\n");
            return sb.ToString();
        }


        //predefined filter condition
        public void LoadPredefinedConditionFBlock()
        {
            // Keeps only FBlock. Channel becomes 0, the addresses, instance, function and op type
            // become -1, and every direction and protocol flag is set. None of the LoadPredefined
            // methods refresh the node lists, so callers must call the refresh methods when FBlock
            // or function change.
            mChannel = 0;
            mSourceAddress = -1;
            mDestinationAddress = -1;
            mInstID = -1;
            mFunction = -1;
            mOpType = -1;
            mTx = true;
            mRx = true;
            mSpy = true;
            mCMS = true;
            mAMS = true;
            mMHP = true;
            mMHPCombiner = true;
            mMHPObserver = true;
        }

        public void LoadPredefinedConditionMHPOnly()
        {
            // Changes only the direction and protocol flags: MHP on, CMS and AMS off. Addresses
            // and FCat fields stay as they were.
            mTx = true;
            mRx = true;
            mSpy = true;
            mCMS = false;
            mAMS = false;
            mMHP = true;
            mMHPCombiner = true;
            mMHPObserver = true;
        }

        public void LoadPredefinedConditionCMS_AMS()
        {
            // The inverse of the MHP-only condition: CMS and AMS on, all MHP flags off, and all
            // other fields untouched.
            mTx = true;
            mRx = true;
            mSpy = true;
            mCMS = true;
            mAMS = true;
            mMHP = false;
            mMHPCombiner = false;
            mMHPObserver = false;
        }

        public void LoadPredefinedConditionFCat()
        {
            // Keeps FBlock, function and op type; it clears channel, addresses and instance and
            // enables every flag.
            mChannel = 0;
            mSourceAddress = -1;
            mDestinationAddress = -1;
            mInstID = -1;
            mTx = true;
            mRx = true;
            mSpy = true;
            mCMS = true;
            mAMS = true;
            mMHP = true;
            mMHPCombiner = true;
            mMHPObserver = true;
        }
        public void LoadPredefinedConditionAddress()
        {
            // Keeps channel and both addresses; it sets the four FCat fields to -1 and enables
            // every flag.
            mFBlock = -1;
            mInstID = -1;
            mFunction = -1;
            mOpType = -1;
            mTx = true;
            mRx = true;
            mSpy = true;
            mCMS = true;
            mAMS = true;
            mMHP = true;
            mMHPCombiner = true;
            mMHPObserver = true;
        }

        public void LoadPredefinedConditionReset()
        {
            // Restores the message's values. With no message, the current values stay as they are.
            if (mMessage != null)
            {
                LoadFromMessage();
            }
        }

        /// <summary>
        /// Read-only; it is set only by LoadFromMessage.
        /// </summary>
        public uint ChannelCount
        {
            get { return mChannelCount; }
        }

        public uint Channel
        {
            // The setters only store values; the dependent node lists stay stale until the
            // matching refresh method runs.
            get { return mChannel; }
            set { mChannel = value; }
        }
        public long SourceAddress
        {
            get { return mSourceAddress; }
            set { mSourceAddress = value; }
        }

        public long DestinationAddress
        {
            get { return mDestinationAddress; }
            set { mDestinationAddress = value; }
        }

        public int FBlock
        {
            get { return mFBlock; }
            set { mFBlock = value; }
        }

        public short InstID
        {
            get { return mInstID; }
            set { mInstID = value; }
        }

        public int Function
        {
            get { return mFunction; }
            set { mFunction = value; }
        }

        public short OpType
        {
            get { return mOpType; }
            set { mOpType = value; }
        }

        public bool Tx
        {
            get { return mTx; }
            set { mTx = value; }
        }

        public bool Rx
        {
            get { return mRx; }
            set { mRx = value; }
        }

        public bool Spy
        {
            get { return mSpy; }
            set { mSpy = value; }
        }
        public bool CMS
        {
            get { return mCMS; }
            set { mCMS = value; }
        }
        public bool AMS
        {
            get { return mAMS; }
            set { mAMS = value; }
        }
        public bool MHP
        {
            get { return mMHP; }
            set { mMHP = value; }
        }

        public bool MHPCombiner
        {
            get { return mMHPCombiner; }
            set { mMHPCombiner = value; }
        }

        public bool MHPObserver
        {
            get { return mMHPObserver; }
            set { mMHPObserver = value; }
        }

        public IList<IFCatNode> FBlockList
        {
            get { return mFBlockList; }
        }

        public IList<IFCatNode> FunctionList
        {
            get { return mFunctionList; }
        }

        public IList<IFCatNode> OpTypeList
        {
            get { return mOpTypeList; }
        }

        /// <summary>
        /// May be null, in which case LoadFromMessage is never called.
        /// </summary>
        private IConfigMostMessageNET mMessage;
        private IApplication mApp;
        private IFCatManager mFCatDatabase;
        private uint mChannelCount;
        private uint mChannel;
        private long mSourceAddress;
        private long mDestinationAddress;
        private int mFBlock;
        private short mInstID;
        private int mFunction;
        private short mOpType;
        private bool mTx;
        private bool mRx;
        private bool mSpy;
        private bool mCMS;
        private bool mAMS;
        private bool mMHP;
        private bool mMHPObserver;
        private bool mMHPCombiner;
        /// <summary>
        /// Replaced as a whole by each refresh, so a reference obtained earlier keeps the previous
        /// list.
        /// </summary>
        private IList<IFCatNode> mFBlockList;
        private IList<IFCatNode> mFunctionList;
        private IList<IFCatNode> mOpTypeList;

    }
}
