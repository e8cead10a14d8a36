/*
 * Drives DebuggerForm through its child controls, which are looked up by name in form.Controls. A
 * RecordingShaderSystem captures each shader update the form sends. The shader tree has one node
 * per material, with one child per scheme. Selecting a scheme shows its current text, and
 * selecting a material leaves the text box disabled. The tests cover sending and restoring an
 * edit, replacing Shaders while a scheme is selected, and adding and removing shaders.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using NitrousShaderSystem;
using NUnit.Framework;
using ShaderDebuggerUI;

namespace ShaderDebuggerUI.Tests
{
	[TestFixture]
	public class DebuggerFormTests
	{
		/// <summary>
		/// Arguments come in key/text pairs, and both mInit and mCurrent get the text so every
		/// scheme starts unedited. For example, ("Solid", "brick solid", "Wire", "brick wire")
		/// gives two entries. An odd argument count makes keysAndTexts[i + 1] go past the end.
		/// </summary>
		private static Dictionary<string, ShaderContent> Schemes(params string[] keysAndTexts)
		{
			var schemes = new Dictionary<string, ShaderContent>();
			for (int i = 0; i < keysAndTexts.Length; i += 2)
				schemes[keysAndTexts[i]] = new ShaderContent { mInit = keysAndTexts[i + 1], mCurrent = keysAndTexts[i + 1] };
			return schemes;
		}

		[Test]
		public void UpdateSendsTheEditedShaderAndRestoreBringsBackTheOriginal()
		{
			var system = new RecordingShaderSystem();
			var form = (DebuggerForm)API.CreateForm();
			form.SetNitrousShaderSystem(system);
			// The test relies on tree order following insertion order: Nodes[0] is Brick and
			// Nodes[0].Nodes[1] is its Wire scheme.
			form.Shaders = new Dictionary<string, Dictionary<string, ShaderContent>>
			{
				{ "Brick", Schemes("Solid", "brick solid", "Wire", "brick wire") },
				{ "Glass", Schemes("Solid", "glass solid") },
			};
			form.Show();

			var tree = (TreeView)form.Controls["mExistingShaders"];
			var content = (RichTextBox)form.Controls["mShaderContent"];
			Assert.AreEqual(2, tree.Nodes.Count);

			tree.SelectedNode = tree.Nodes[0];
			Assert.IsFalse(content.Enabled);

			tree.SelectedNode = tree.Nodes[0].Nodes[1];
			Assert.AreEqual("brick wire", content.Text);
			content.Text = "edited";
			((Button)form.Controls["mUpdate"]).PerformClick();
			// Each Update click records material, scheme and edited text, in that order.
			CollectionAssert.AreEqual(new[] { "Brick", "Wire", "edited" }, system.Updates[0]);

			// The edit survives a change of selection, and Restore brings back the original text.
			tree.SelectedNode = tree.Nodes[1].Nodes[0];
			Assert.AreEqual("glass solid", content.Text);
			tree.SelectedNode = tree.Nodes[0].Nodes[1];
			// The edit stays in the scheme's current text across the selection change. Restore
			// then puts back the initial text.
			Assert.AreEqual("edited", content.Text);
			((Button)form.Controls["mRestore"]).PerformClick();
			Assert.AreEqual("brick wire", content.Text);
			form.Close();
		}

		[Test]
		public void NewShadersWhileASchemeIsSelectedLeaveTheNewEntriesIntact()
		{
			var form = (DebuggerForm)API.CreateForm();
			form.Shaders = new Dictionary<string, Dictionary<string, ShaderContent>> { { "Brick", Schemes("Solid", "brick solid") } };
			form.Show();
			var tree = (TreeView)form.Controls["mExistingShaders"];
			var content = (RichTextBox)form.Controls["mShaderContent"];
			tree.SelectedNode = tree.Nodes[0].Nodes[0];

			var shaders = new Dictionary<string, Dictionary<string, ShaderContent>> { { "Brick", Schemes("Solid", "new solid", "Wire", "new wire") } };
			form.Shaders = shaders;
			tree.SelectedNode = tree.Nodes[0].Nodes[1];

			Assert.AreEqual("new wire", content.Text);
			Assert.AreEqual("new solid", shaders["Brick"]["Solid"].mCurrent);
			form.Close();
		}

		[Test]
		public void RemovingTheLastShaderOfAMaterialDropsTheMaterial()
		{
			var form = (DebuggerForm)API.CreateForm();
			form.AddShader("Brick", "Solid");
			// Adding the same material and scheme twice still gives one Solid node, so Brick ends
			// with two children.
			form.AddShader("Brick", "Solid");
			form.AddShader("Brick", "Wire");
			var tree = (TreeView)form.Controls["mExistingShaders"];
			Assert.AreEqual(2, tree.Nodes[0].Nodes.Count);

			// Removing Solid leaves Brick in place because Wire remains. Removing Wire, its last
			// scheme, removes the material node too.
			form.RemoveShader("Brick", "Solid");
			Assert.AreEqual(1, tree.Nodes.Count);
			form.RemoveShader("Brick", "Wire");
			Assert.AreEqual(0, tree.Nodes.Count);
		}
	}
}
