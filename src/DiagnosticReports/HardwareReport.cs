using System.Collections.Generic;
using System.Xml;

namespace DiagnosticReports
{
    // 硬件报告：命名项组成的树，每项带有命名的值；许可证文件也读成这棵树（XML 元素为项，属性为值）
    internal sealed class HardwareReport
    {
        private readonly HardwareItem root;

        public HardwareReport() : this(new HardwareItem(""))
        {
        }

        internal HardwareReport(HardwareItem root)
        {
            this.root = root;
        }

        public HardwareItem GetRoot()
        {
            return root;
        }

        public HardwareItemList GetItems()
        {
            return root.Children;
        }

        public HardwareItemList rUtbC5pJqW()
        {
            return GetItems();
        }
    }

    internal sealed class HardwareItem
    {
        internal readonly HardwareItemList Children = new HardwareItemList();
        private readonly List<HardwareProperty> properties = new List<HardwareProperty>();

        public HardwareItem(string name)
        {
            Name = name;
        }

        public string Name { get; }

        internal static HardwareItem FromXml(XmlElement element)
        {
            HardwareItem item = new HardwareItem(element.Name);
            foreach (XmlAttribute attribute in element.Attributes)
                item.JcIOEHhLER(attribute.Name, attribute.Value, "");
            foreach (XmlNode child in element.ChildNodes)
                if (child is XmlElement)
                    item.Children.vFlOuxfadG(FromXml((XmlElement)child));
            return item;
        }

        public HardwareItem GetChild(string name)
        {
            return Children.Find(item => item.Name == name);
        }

        public string GetValue(string name)
        {
            return properties.Find(property => property.Name == name)?.GetValue();
        }

        public int GetPropertyCount()
        {
            return properties.Count;
        }

        public HardwareProperty GetProperty(int index)
        {
            return properties[index];
        }

        // 添加一个命名的值
        public void JcIOEHhLER(string name, string value, string comment)
        {
            properties.Add(new HardwareProperty(name, value));
        }
    }

    internal sealed class HardwareItemList : List<HardwareItem>
    {
        public HardwareItem ItemAt(int index)
        {
            return this[index];
        }

        public void vFlOuxfadG(HardwareItem item)
        {
            Add(item);
        }
    }

    internal sealed class HardwareProperty
    {
        private readonly string value;

        public HardwareProperty(string name, string value)
        {
            Name = name;
            this.value = value;
        }

        public string Name { get; }

        public string GetValue()
        {
            return value;
        }
    }
}
