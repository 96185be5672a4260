// Stands in for CANoe's API: the host's filter message, holding one MOST filter condition.
namespace Vector.MOST
{
    /// <summary>
    /// A filter message: its setters store what they are given, its getters return it.
    /// </summary>
    public class ConfigMostMessage : IConfigMostMessageNET
    {
        public ConfigMostMessage(uint channelCount)
        {
            mChannelCount = channelCount;
        }

        public uint GetChannelCount() { return mChannelCount; }
        public uint GetChannel() { return mChannel; }
        public long GetSourceAddress() { return mSourceAddress; }
        public long GetDestinationAddress() { return mDestinationAddress; }
        public int GetFBlock() { return mFBlock; }
        public short GetInstID() { return mInstID; }
        public int GetFunction() { return mFunction; }
        public short GetOpType() { return mOpType; }
        public bool IsTx() { return mTx; }
        public bool IsRx() { return mRx; }
        public bool IsSpy() { return mSpy; }
        public bool IsCMS() { return mCMS; }
        public bool IsAMS() { return mAMS; }
        public bool IsMHP() { return mMHP; }
        public bool IsMHPCombiner() { return mMHPCombiner; }
        public bool IsMHPObserver() { return mMHPObserver; }

        public void SetChannel(uint channel) { mChannel = channel; }
        public void SetSourceAddress(long address) { mSourceAddress = address; }
        public void SetDestinationAddress(long address) { mDestinationAddress = address; }
        public void SetInstId(short instId) { mInstID = instId; }
        public void SetFBlock(int fblock) { mFBlock = fblock; }
        public void SetFunction(int function) { mFunction = function; }
        public void SetOpType(short opType) { mOpType = opType; }
        public void SetSpy(bool spy) { mSpy = spy; }

        public void SetDir(bool tx, bool rx)
        {
            mTx = tx;
            mRx = rx;
        }

        public void SetProtocol(bool cms, bool ams)
        {
            mCMS = cms;
            mAMS = ams;
        }

        public void SetProtocolMHP(bool mhp, bool mhpObserver, bool mhpCombiner)
        {
            mMHP = mhp;
            mMHPObserver = mhpObserver;
            mMHPCombiner = mhpCombiner;
        }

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
        private bool mMHPCombiner;
        private bool mMHPObserver;
    }
}
