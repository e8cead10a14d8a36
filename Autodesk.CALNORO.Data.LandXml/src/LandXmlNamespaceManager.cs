/*
 * Prepares LandXML files for XPath queries and strips empty default-namespace declarations from
 * them. CreateSimpleNamespaceManager loads the file, finds the namespace declarations on the
 * LandXML element and builds an XmlNamespaceManager from them, mapping the default namespace to
 * the prefix ns. The results stay available through DetectedNamespaces and NsManager.
 * RequiresFullNamespaceManager takes such a manager and checks the Application element's name.
 * PerformNamespaceCleanup copies a file line by line with every empty xmlns declaration removed,
 * raising OnCleanupProgress as it reads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.XPath;

namespace Autodesk.CALNORO.Data.LandXml
{
    public class LandXmlNamespaceManager
    {
        /// <summary>
        /// Entries are "prefix:uri" strings written by DiscoverSimpleNamespace and split again at
        /// the first colon by CreateSimpleNamespaceManager.
        /// </summary>
        private readonly List<string> _detectedNamespaces = new List<string>();
        /// <summary>
        /// Null until CreateSimpleNamespaceManager finds at least one declaration.
        /// </summary>
        private XmlNamespaceManager _nsManager;

        public event EventHandler<LandXmlSimpleProgressEventArgs> OnCleanupProgress;

        public IList<string> DetectedNamespaces
        {
            get { return _detectedNamespaces; }
        }

        public XmlNamespaceManager NsManager
        {
            get { return _nsManager; }
        }

        public bool CreateSimpleNamespaceManager(string xmlFile)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, external references are not fetched while loading.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(xmlFile);
            XmlElement root = xmlDoc.DocumentElement;

            // This will set the _detectedNamespaces list.
            DiscoverSimpleNamespace(root);
            // Finding no declarations leaves NsManager unchanged and returns false.
            if (_detectedNamespaces.Count != 0)
            {
                _nsManager = new XmlNamespaceManager(new NameTable());

                foreach (string s in _detectedNamespaces)
                {
                    // Splitting at the first colon keeps any colons inside the URI: entry
                    // ns:urn:a:b gives prefix ns and URI urn:a:b.
                    int index = s.IndexOf(':');
                    string prefix = s.Substring(0, index).Trim();
                    string uri = s.Substring(index + 1).Trim();
                    _nsManager.AddNamespace(prefix, uri);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Depth-first search for the first element named LandXML, in any letter case, that has
        /// attributes. It records that element's xmlns declarations and does not descend below it.
        /// A LandXML element without attributes is searched through like any other element, and
        /// non-element nodes end their branch.
        /// </summary>
        private void DiscoverSimpleNamespace(XmlNode xNode)
        {
            if (xNode.NodeType != XmlNodeType.Element)
            {
                return;
            }

            if (xNode.Attributes != null && xNode.Attributes.Count > 0 &&
                string.Compare(xNode.Name, "LandXML", StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                for (int i = 0; i < xNode.Attributes.Count; ++i)
                {
                    if (xNode.Attributes[i].Name.StartsWith("xmlns"))
                    {
                        string name = xNode.Attributes[i].Name.Split('=')[0];
                        string nsName;
                        if (string.Compare(name, "xmlns", StringComparison.InvariantCultureIgnoreCase) == 0)
                        {
                            // The bare default declaration gets the prefix ns, which the XPath in
                            // RequiresFullNamespaceManager relies on.
                            nsName = "ns";
                        }
                        else
                        {
                            // For a declaration such as xmlns:xsi, the part after the colon, xsi,
                            // becomes the prefix.
                            nsName = name.Split(':')[1];
                        }
                        string uri = xNode.Attributes[i].Value;
                        _detectedNamespaces.Add(string.Format("{0}:{1}", nsName, uri));
                    }
                }

                return;
            }

            if (xNode.HasChildNodes)
            {
                for (int i = 0; i < xNode.ChildNodes.Count; ++i)
                {
                    DiscoverSimpleNamespace(xNode.ChildNodes[i]);
                }
            }
        }

        /// <summary>
        /// Returns true when the name attribute of the Application element under the root contains
        /// the fixed marker text, compared in lower case. When several elements match, the last one
        /// read wins; no match leaves an empty name and gives false. The manager must define the ns
        /// prefix, as CreateSimpleNamespaceManager does for a default namespace.
        /// </summary>
        public bool RequiresFullNamespaceManager(string xmlFile, XmlNamespaceManager manager)
        {
            XPathDocument doc;
            // DTDs are parsed, but with no resolver external entities are not loaded.
            XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Parse, XmlResolver = null };
            using (XmlReader xmlReader = XmlReader.Create(xmlFile, settings))
            {
                doc = new XPathDocument(xmlReader);
            }
            XPathNodeIterator pathIt = doc.CreateNavigator().Select("/ns:LandXML/ns:Application", manager);

            string appName = string.Empty;
            while (pathIt.MoveNext())
            {
                if (pathIt.Current != null)
                {
                    appName = pathIt.Current.GetAttribute("name", "");
                }
            }

            return appName.ToLowerInvariant().Contains("geopak");
        }

        /// <summary>
        /// Returns true when at least one line was changed.
        /// </summary>
        public bool PerformNamespaceCleanup(string fileName, string cleanFileName)
        {
            // Delete the previously cleaned file.
            if (File.Exists(cleanFileName))
            {
                File.Delete(cleanFileName);
            }

            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            FileStream newFs = new FileStream(cleanFileName, FileMode.CreateNew, FileAccess.Write);

            StreamReader reader = new StreamReader(fs);
            StreamWriter writer = new StreamWriter(newFs);

            byte curProgress = 0;
            FireCleanupProgressEvent(curProgress);

            FileInfo fInfo = new FileInfo(fileName);
            // Progress is characters read times 100 over the file length in bytes. For a 1000-byte
            // file, a first line of 48 characters counts 50 and reports 5. An empty file yields no
            // lines, so the infinite factor is never used.
            float multiFactor = 100.0f / fInfo.Length;
            long readCounter = 0;

            int itemsFixed = 0;
            string currentLine;
            while ((currentLine = reader.ReadLine()) != null)
            {
                readCounter += currentLine.Length + 2; // Add two fudge for the CR/LF.
                curProgress = (byte)(readCounter * multiFactor);
                // Counting characters rather than bytes, with two characters assumed per line end,
                // can overshoot the file length, so the value is capped at 100.
                if (curProgress > 100)
                {
                    curProgress = 100;
                }
                FireCleanupProgressEvent(curProgress);

                // Only the exact text with its leading space is removed, wherever it occurs in the
                // line. Written lines end with the writer's line ending rather than the source's.
                if (currentLine.Contains(" xmlns=\"\""))
                {
                    string fixedLine = currentLine.Replace(" xmlns=\"\"", String.Empty);
                    writer.WriteLine(fixedLine);
                    itemsFixed++;
                }
                else
                {
                    writer.WriteLine(currentLine);
                }
            }

            reader.Close();
            fs.Close();
            writer.Close();
            newFs.Close();

            return (itemsFixed != 0);
        }

        private void FireCleanupProgressEvent(int value)
        {
            // Copying the delegate first keeps a handler removed on another thread from becoming
            // null between the check and the call.
            EventHandler<LandXmlSimpleProgressEventArgs> handler = OnCleanupProgress;
            if (handler != null)
            {
                handler(this,
                    new LandXmlSimpleProgressEventArgs(value, Localizer.GetString("EvtProgressCleanup")));
            }
        }
    }
}
