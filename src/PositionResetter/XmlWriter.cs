/*
 * Wraps an XmlDocument for a load, edit and save cycle. The constructor builds a new document with
 * an XML declaration and a root element carrying a version attribute. Open replaces that document
 * with the file's contents and remembers the path. RemoveNode deletes the root's direct children
 * with a given name, and Close saves back to the path from Open, so Open must run before Close.
 */
using System.Xml;

namespace PositionResetter
{
    internal class XmlWriter
    {
        string xmlFileName ;
        XmlDocument xmlDocument;
        XmlElement rootElement;
        XmlElement currentElement;
        // プロパティ -----------------------
        //xmlドキュメントオブジェクト
        public XmlDocument XmlDocument
        {
            get { return xmlDocument; }
        }
        //ルートエレメント
        public XmlElement RootElement
        {
            get
            {
                return rootElement;
            }
        }
        #region メソッド-------------------------------------

        // 新規作成
        public XmlWriter(string rootNode , string version)
        {
            // Until Open is called, the in-memory document holds only the declaration and the
            // versioned root.
            xmlDocument = new XmlDocument();
            XmlDeclaration dec = xmlDocument.CreateXmlDeclaration("1.0", "UTF-8", null);

            xmlDocument.AppendChild(dec);

            rootElement = xmlDocument.CreateElement(rootNode);

            xmlDocument.AppendChild(rootElement);

            // バージョン属性を作る。
            XmlAttribute attr = xmlDocument.CreateAttribute("version");
            attr.Value = version;

            rootElement.Attributes.Append(attr);

        }

        // 読み込み
        public void Open(string fileName)
        {
            xmlFileName = fileName; // 保存先のファイル
            xmlDocument.Load(xmlFileName);
            rootElement = xmlDocument.DocumentElement;
            currentElement = rootElement;

        }
        // 書き込み
        public void Close()
        {
            // Overwrites the file that Open read; no change reaches disk before this call.
            xmlDocument.Save(xmlFileName);
        }

        #endregion

        // 要素を削除する
        public void RemoveNode(string name)
        {
            // Walks backwards so that removing a child does not shift the indexes still to be
            // visited. Only direct children of the root element are checked.
            for (int i = rootElement.ChildNodes.Count - 1; i >= 0; i--)
            {
                // ルートエレメントの真下の子ノードが対象
                if (rootElement.ChildNodes[i].Name == name)
                {
                    rootElement.RemoveChild(rootElement.ChildNodes[i]);
                }
            }
            
        }

    }
}
