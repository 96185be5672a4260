// Stands in for CANoe's API: the interfaces that the MOST message filter dialog calls.
using System.Collections.Generic;

namespace Vector.CANalyzer
{
    /// <summary>
    /// The host's application object.
    /// </summary>
    public interface IApplication
    {
    }
}

namespace Vector.MOST
{
    using Vector.CANalyzer;

    /// <summary>
    /// The application object of a host with MOST.
    /// </summary>
    public interface IMostApplication : IApplication
    {
        IFCatManager MostFCatDatabase { get; }
    }

    /// <summary>
    /// The function catalog: FBlocks, their functions and their op types.
    /// </summary>
    public interface IFCatManager
    {
        IList<IFCatNode> GetAllFBlockNodes(uint channel, string name);
        IList<IFCatNode> GetAllFunctionNodes(uint channel, string name, uint fblock, uint instId);
        IList<IFCatNode> GetAllOpTypeNodes(uint channel, string name, uint fblock, uint instId, uint function);
    }

    /// <summary>
    /// A node of the function catalog.
    /// </summary>
    public interface IFCatNode
    {
        bool GetAttrString(FCatAttr attr, ref string value);
        bool GetAttrInt(FCatAttr attr, ref int value);
    }

    public enum FCatAttr
    {
        FCatAttr_DescrRef,
        FCatAttr_Instance,
        FCatAttr_Description,
        FCatAttr_FktIDKey,
        FCatAttr_Name,
        FCatAttr_OpTypeKey
    }

    /// <summary>
    /// The condition of one MOST message filter.
    /// </summary>
    public interface IConfigMostMessageNET
    {
        uint GetChannelCount();
        uint GetChannel();
        long GetSourceAddress();
        long GetDestinationAddress();
        int GetFBlock();
        short GetInstID();
        int GetFunction();
        short GetOpType();
        bool IsTx();
        bool IsRx();
        bool IsSpy();
        bool IsCMS();
        bool IsAMS();
        bool IsMHP();
        bool IsMHPCombiner();
        bool IsMHPObserver();
        void SetChannel(uint channel);
        void SetSourceAddress(long address);
        void SetDestinationAddress(long address);
        void SetInstId(short instId);
        void SetFBlock(int fblock);
        void SetFunction(int function);
        void SetOpType(short opType);
        void SetDir(bool tx, bool rx);
        void SetSpy(bool spy);
        void SetProtocol(bool cms, bool ams);
        void SetProtocolMHP(bool mhp, bool mhpObserver, bool mhpCombiner);
    }
}
