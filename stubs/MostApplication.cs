// Stands in for CANoe's API: the host's application object and its function catalog, read from an XML file.
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;

namespace Vector.MOST
{
    /// <summary>
    /// The host's application object holding the function catalog.
    /// </summary>
    public class MostApplication : IMostApplication
    {
        public MostApplication(string fcatFileName)
        {
            mFCatDatabase = new FCatManager(XElement.Load(fcatFileName));
        }

        public IFCatManager MostFCatDatabase
        {
            get { return mFCatDatabase; }
        }

        private IFCatManager mFCatDatabase;
    }

    /// <summary>
    /// The function catalog: &lt;FCat&gt; holds &lt;FBlock&gt;, &lt;Function&gt; and &lt;OpType&gt; elements;
    /// one catalog serves every channel.
    /// </summary>
    public class FCatManager : IFCatManager
    {
        public FCatManager(XElement root)
        {
            mRoot = root;
        }

        public IList<IFCatNode> GetAllFBlockNodes(uint channel, string name)
        {
            return Children(mRoot, "FBlock");
        }

        public IList<IFCatNode> GetAllFunctionNodes(uint channel, string name, uint fblock, uint instId)
        {
            return Children(Find(mRoot, "FBlock", FCatAttr.FCatAttr_Instance, fblock), "Function");
        }

        public IList<IFCatNode> GetAllOpTypeNodes(uint channel, string name, uint fblock, uint instId, uint function)
        {
            XElement fblockElement = Find(mRoot, "FBlock", FCatAttr.FCatAttr_Instance, fblock);
            return Children(Find(fblockElement, "Function", FCatAttr.FCatAttr_FktIDKey, function), "OpType");
        }

        private static IList<IFCatNode> Children(XElement parent, string name)
        {
            List<IFCatNode> nodes = new List<IFCatNode>();
            if (parent != null)
            {
                foreach (XElement element in parent.Elements(name))
                {
                    nodes.Add(new FCatNode(element));
                }
            }
            return nodes;
        }

        private static XElement Find(XElement parent, string name, FCatAttr key, uint id)
        {
            foreach (FCatNode node in Children(parent, name))
            {
                int value = -1;
                if (node.GetAttrInt(key, ref value) && (uint)value == id)
                {
                    return node.Element;
                }
            }
            return null;
        }

        private XElement mRoot;
    }

    /// <summary>
    /// A catalog node; its attributes are named after the FCatAttr members without the prefix, numbers in hex.
    /// </summary>
    public class FCatNode : IFCatNode
    {
        public FCatNode(XElement element)
        {
            mElement = element;
        }

        public XElement Element
        {
            get { return mElement; }
        }

        public bool GetAttrString(FCatAttr attr, ref string value)
        {
            XAttribute attribute = mElement.Attribute(attr.ToString().Substring("FCatAttr_".Length));
            if (attribute == null)
            {
                return false;
            }
            value = attribute.Value;
            return true;
        }

        public bool GetAttrInt(FCatAttr attr, ref int value)
        {
            string text = null;
            if (!GetAttrString(attr, ref text))
            {
                return false;
            }
            value = int.Parse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            return true;
        }

        private XElement mElement;
    }
}
