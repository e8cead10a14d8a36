/*
 * Checks that the operator meta-info XML file agrees with the operators registered in the Viper op
 * context, and can also produce a first draft of that file. Before each test the operators are
 * registered again from the test assembly's folder. The ignored generator walks the registered ops
 * and writes each one's identifier, display name, category, description, one argN element per
 * input port and any deprecation data. Validation reads the file named by
 * Main.OperatorMetaInfoXmlFile, checks each entry against its op, then checks that every
 * registered op has an entry, and fails once after tracing every problem.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using NUnit.Framework;
using ViperEngine;
using ViperEngine.Tests;
using ViperEngine.Util;

namespace Viper3dsMaxBridge.Tests
{
    [TestFixture]
    public class OperatorInfoTests : ViperTestFramework
    {
        public static string ViperBaseDirectory
        {
            get { return Path.Combine(AssemblyDirectory, "MaxCreationGraph"); }
        }

        [SetUp]
        public void SetUp()
        {
            // Sets the root directory before registration so operator registration runs against
            // the test assembly's folder.
            Main.MaxSysRootDir = AssemblyDirectory;
            Main.RegisterOperatorsWithViper(false);
        }

        [TestFixtureTearDown]
        public void FixtureTearDown()
        {
            // Runs once after every test in the fixture has finished and writes the list of tested
            // operators to the console.
            LogTestedOperators(Console.Out);
        }

        [Test]
        [Ignore("This test generates the operator xml file from the loaded operators. This is useful for creating the first version of the xml. Not to be run as a test case")]
        public void GenerateOperatorInfoXml()
        {
            var tree = new XElement("operators");
            // Draws from the same op context that ValidateOperatorMetaInfo later checks the file
            // against, so a freshly generated file lists every registered op.
            var viperOps = ViperContext.OpContext.GetAllOps().Values;
            foreach (ViperOp op in viperOps)
            {
                var el = new XElement("operator");
                el.Add(new XElement("identifier", op.Identifier));
                el.Add(new XElement("displayName", op.DisplayName));
                el.Add(new XElement("category", op.Category));
                el.Add(new XElement("description", op.Description));

                // Ports are written as arg0, arg1, … in port order, with the port name as text;
                // this is the naming that ValidateOperatorMetaInfo counts to check the argument
                // count.
                for (int i = 0; i < op.InputPorts.Length; i++)
                {
                    ViperPort port = op.InputPorts[i];
                    var argEl = new XElement("arg" + i, port.Name);
                    el.Add(argEl);
                }

                // Deprecation elements are only written for deprecated ops, so a missing
                // deprecated element reads as not deprecated during validation.
                if (op.Deprecated)
                {
                    el.Add(new XElement("deprecated", op.Deprecated));
                    el.Add(new XElement("deprecatedMessage", op.DeprecationMessage));
                }

                tree.Add(el);
            }

            // The output goes to an MCG folder under the temp path, not to the file that
            // ValidateOperatorMetaInfo reads.
            string tempDir = Path.Combine(Path.GetTempPath(), "MCG");
            if (!Directory.Exists(tempDir))
            {
                Directory.CreateDirectory(tempDir);
            }
            string filename = Path.Combine(tempDir, Main.OperatorMetaInfoXmlFileName);
            using (TextWriter tw = File.CreateText(filename))
            {
                tw.Write(tree.ToString());
            }
            System.Diagnostics.Trace.WriteLine("Operator meta info file: " + filename);
        }

        [Test]
        public void ValidateOperatorMetaInfo()
        {
            // These identifiers are only exempt from the check that every registered op appears in
            // the file; if one does appear in the file, it still gets every per-entry check.
            var EXCLUDED_IDENTIFIERS = new[]
            {
                "Op_Display_Test", "TwoArraysToVal", "TestOperatorDeprecated",
                "IArraySinglesPT", "IArrayIntPT", "IArrayIArraySinglesPT", "IArrayIArrayIntPT"
            };

            // Failures are gathered in this flag rather than asserted at once, so every bad entry
            // is traced before the single Assert.Fail at the end.
            bool fail = false;
            string currentXmlFilename = Main.OperatorMetaInfoXmlFile;
            if (!File.Exists(currentXmlFilename))
            {
                throw new Exception("Missing the operator meta info file: " + currentXmlFilename);
            }

            XElement rootEl = XElement.Load(currentXmlFilename);
            Assert.IsTrue(rootEl != null, "Failed to load operator meta info file: " + currentXmlFilename);
            var opContext = ViperContext.OpContext;
            Assert.IsTrue(opContext.GetAllOps().Count > 0, "There were no ops in the context..?");
            var xmlElList = rootEl.Elements("operator").ToList();
            Assert.IsTrue(xmlElList.Count > 0, "There were no ops in the operator meta info file..?");

            var fileOps = new HashSet<string>();
            foreach (var opXML in xmlElList)
            {
                var identifierEl = opXML.Element("identifier");
                // Without a usable identifier the entry can't be matched to an op, so the other
                // checks are skipped for it.
                if (identifierEl == null || identifierEl.Value == "")
                {
                    System.Diagnostics.Trace.WriteLine("Missing the name XML element or the name XML element was empty...");
                    fail = true;
                    continue;
                }
                // An identifier that no registered op has is a failure, and the rest of its checks
                // are skipped because GetOp below needs a real op.
                if (!opContext.HasOp(identifierEl.Value))
                {
                    System.Diagnostics.Trace.WriteLine("Operator in the file does not exist as an operator: " + identifierEl.Value);
                    fail = true;
                    continue;
                }

                var displayNameEl = opXML.Element("displayName");
                var categoryEl = opXML.Element("category");
                var descriptionEl = opXML.Element("description");
                var deprecatedEl = opXML.Element("deprecated");
                // A missing display name is only traced and does not set fail, unlike a missing
                // category or description.
                if (displayNameEl == null || displayNameEl.Value == "")
                {
                    System.Diagnostics.Trace.WriteLine("Missing displayName for operator: " + identifierEl.Value);
                }
                if (categoryEl == null || categoryEl.Value == "")
                {
                    System.Diagnostics.Trace.WriteLine("Missing category for operator: " + identifierEl.Value);
                    fail = true;
                }
                if (descriptionEl == null || descriptionEl.Value == "")
                {
                    System.Diagnostics.Trace.WriteLine("Missing description for operator: " + identifierEl.Value);
                    fail = true;
                }
                // bool.Parse accepts only true or false text (case-insensitive), so any other
                // value in a deprecated element throws and ends the test.
                if (deprecatedEl != null && bool.Parse(deprecatedEl.Value))
                {
                    var deprecatedMessage = opXML.Element("deprecatedMessage");
                    if (deprecatedMessage == null || deprecatedMessage.Value == "")
                    {
                        System.Diagnostics.Trace.WriteLine("Operator was marked as deprecated but no deprecation message was provided, Op:" + identifierEl.Value);
                        fail = true;
                    }
                }

                var viperOp = opContext.GetOp(identifierEl.Value);
                // Counts how many of arg0 through arg15 are present, so gaps count as missing and
                // ports past 16 are never seen; an op with 3 ports needs exactly three of these
                // elements, such as arg0, arg1 and arg2.
                int viperOpArgCount = Enumerable.Range(0, 16).Select(i => opXML.Element("arg" + i)).Count(element => element != null);
                if (viperOp.InputPorts.Length != viperOpArgCount)
                {
                    System.Diagnostics.Trace.WriteLine(string.Format("Argument number mismatch for identifier: {0} (displayName: {1}). {2} arguments expected, but received {3} from the XML file: {4}.",
                        viperOp.Identifier, displayNameEl.Value, viperOp.InputPorts.Length, viperOpArgCount, currentXmlFilename));
                    fail = true;
                }

                // Catches identifiers listed more than once; the identifier is only added to
                // fileOps after this check.
                if (fileOps.Contains(identifierEl.Value)) 
                {
                    System.Diagnostics.Trace.WriteLine("Operator exists more than once in file: " + identifierEl.Value);
                    fail = true;
                }
                fileOps.Add(identifierEl.Value);
            }

            // Make sure that we have all of the registered ops in our XML file. We want to make 
            // sure that we don't forget to make an info entry for functions. Then we also want to 
            // go the other way and make sure that the file doesn't have anything that doesn't exist 
            // anymore as a function
            List<bool> opChecks = opContext.GetAllOps().Keys.ToList().Select(identifier =>
            {
                // Each registered op must either appear in the file or be excluded; any other op
                // is traced and turns into a false entry in opChecks.
                if (fileOps.Contains(identifier) || EXCLUDED_IDENTIFIERS.Contains(identifier))
                {
                    return true;
                }
                System.Diagnostics.Trace.WriteLine(string.Format("Identifier {0} not found in file.", identifier));
                return false;
            }).ToList();
            fail = fail || opChecks.Any(b => b == false);

            if (fail)
            {
                Assert.Fail("Please fix the operators or operator meta info details: " + currentXmlFilename);
            }
        }

        [Test]
        public void TestDepotStyleFileExistence()
        {
            Console.WriteLine("TestDepotStyleFileExistence");
            string depotStyleSheetName = "OperatorDepot.css";

            // Looks for the depot style sheet in the GraphEditor folder under
            // plugcfg_ln\MaxCreationGraph next to the assembly.
            var styleSheet = Path.Combine(Main.AssemblyDirectory, "plugcfg_ln\\MaxCreationGraph\\GraphEditor", depotStyleSheetName);
            if (!File.Exists(styleSheet))
            {
                Assert.Fail("CSS file for the tree view is missing: " + styleSheet);
            }
            Console.WriteLine("TestDepotStyleFileExistence End");
        }
    }
}
