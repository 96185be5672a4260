using Vector.MOST;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Vector.CANalyzer.MOST.FilterDialog.GUI.Tests
{
    public class MFDialogTests
    {
        private readonly MostApplication mApp = new MostApplication("FCat.xml");
        private readonly ConfigMostMessage mMessage = new ConfigMostMessage(2);

        public MFDialogTests()
        {
            mMessage.SetChannel(1);
            mMessage.SetSourceAddress(0x0100);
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
            Assert.Contains("Channel     = 1 / 2\n", text);
            Assert.Contains("Source      = 100\n", text);
            Assert.Contains("FBlock      = 31\n", text);
            Assert.Contains("Function    = 200\n", text);
            Assert.Contains("OpType      = C\n", text);
            Assert.Contains("Direction   = TX RX \n", text);
            Assert.Contains("Protocol    = CMS \n", text);
            Assert.Equal(2, data.FBlockList.Count);
            Assert.Equal(2, data.FunctionList.Count);
            Assert.Equal(2, data.OpTypeList.Count);
        }
    }
}
