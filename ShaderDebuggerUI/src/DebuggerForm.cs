/*
 * A window for viewing and editing shader text, listed as a two-level tree with material names at
 * the root and scheme keys beneath them. The host assigns the Shaders dictionary, and the setter
 * rebuilds the tree from its keys. Selecting a leaf loads that entry's mCurrent text into the
 * editor. Moving to another node writes the editor text back into the entry that was open. Update
 * passes the editor text to the object given through SetNitrousShaderSystem, and Restore puts the
 * entry's mInit text back. The selection handlers look up mShaders by the parent node's text and
 * then the leaf's text, so every leaf must match a key pair in the assigned dictionary.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ShaderDebuggerUI
{
	public class DebuggerForm : Form
	{
		#region Fields

		/// <summary>
		/// Parent-node text of the leaf open in the editor, or null when no leaf is open.
		/// </summary>
		private string mCurrentMaterial;
		/// <summary>
		/// Leaf-node text paired with mCurrentMaterial; the two are always set or cleared together.
		/// </summary>
		private string mCurrentSchemeKey;
		/// <summary>
		/// Receiver for Update clicks; while it is null, Update does nothing.
		/// </summary>
		private INitrousShaderSystem mINitrousShaderSystem;
		/// <summary>
		/// Shader texts keyed by material and then by scheme key; the tree mirrors these keys.
		/// </summary>
		private Dictionary<string, Dictionary<string, ShaderContent>> mShaders;

		private IContainer components;
		private Label label1;
		private TreeView mExistingShaders;
		private Button mUpdate;
		private RichTextBox mShaderContent;
		private Button mRestore;

		#endregion Fields

		#region Constructors

		public DebuggerForm()
		{
			this.InitializeComponent();

			mExistingShaders.Focus();

			mExistingShaders.AfterSelect += HandleNodeSelected;
		}

		#endregion Constructors

		#region Methods

		public void SetVisible(bool visible)
		{
			this.Visible = visible;
		}

		/// <summary>
		/// Edits are kept only in mCurrent, and they are saved here when the selection moves away,
		/// so this write must come before the new node is read.
		/// </summary>
		private void HandleNodeSelected(object sender, TreeViewEventArgs e)
		{
			// Save the last state out before changing
			if (mCurrentMaterial != null && mCurrentSchemeKey != null)
			{
				mShaders[mCurrentMaterial][mCurrentSchemeKey].mCurrent = mShaderContent.Text;
			}

			TreeNode node = e.Node;

			// Root (material) nodes have no text of their own, so editing is disabled; clearing
			// both keys stops the next selection from saving the emptied editor text into the old
			// entry.
			if (node == null || node.Parent == null)
			{
				mRestore.Enabled = false;
				mUpdate.Enabled = false;
				mShaderContent.Enabled = false;
				mShaderContent.Text = "";
				mCurrentMaterial = null;
				mCurrentSchemeKey = null;
				return;
			}

			if (mShaderContent.Enabled == false)
			{
				mRestore.Enabled = true;
				mUpdate.Enabled = true;
				mShaderContent.Enabled = true;
			}

			// For example, selecting leaf "Depth" under root "Wall" opens
			// mShaders["Wall"]["Depth"].
			mCurrentMaterial = node.Parent.Text;
			mCurrentSchemeKey = node.Text;

			string currentShaderContent = mShaders[mCurrentMaterial][mCurrentSchemeKey].mCurrent;
			mShaderContent.Text = currentShaderContent;
		}

		/// <summary>
		/// Linear scan of root nodes by text; returns the first match, or -1 when none matches.
		/// </summary>
		private int FindMaterial(string material)
		{
			int index = -1;
			for (int i = 0; i < mExistingShaders.Nodes.Count; i++)
			{
				if (mExistingShaders.Nodes[i].Text == material)
				{
					index = i;
					break;
				}
			}

			return index;
		}

		private TreeNode FindMaterialNode(string material)
		{
			int index = FindMaterial(material);

			if (index == -1)
			{
				return null;
			}

			return mExistingShaders.Nodes[index];
		}

		/// <summary>
		/// Removes only the tree node, leaves mShaders unchanged, and ignores unknown names.
		/// </summary>
		public void RemoveMaterial(string material)
		{
			int index = FindMaterial(material);

			if (index == -1)
			{
				return;
			}

			mExistingShaders.Nodes.RemoveAt(index);
		}

		public void RemoveShader(string material, string schemeKey)
		{
			TreeNode materialNode = FindMaterialNode(material);
			if (materialNode == null)
			{
				return;
			}

			int index = -1;
			for (int i = 0; i < materialNode.Nodes.Count; i++)
			{
				if (materialNode.Nodes[i].Text == schemeKey)
				{
					index = i;
					break;
				}
			}

			if (index != -1)
			{
				materialNode.Nodes.RemoveAt(index);
			}

			// This runs even when no leaf matched, so a material node that already had no children
			// is removed as well.
			if (materialNode.Nodes.Count == 0)
			{
				RemoveMaterial(material);
			}
		}

		/// <summary>
		/// Appends without checking for duplicates; lookups then find the first node with that
		/// name.
		/// </summary>
		public void AddMaterial(string material)
		{
			mExistingShaders.Nodes.Add(material);
		}

		/// <summary>
		/// Creates the material node on demand and adds the leaf only if it is not already present,
		/// so repeated calls add nothing new.
		/// </summary>
		public void AddShader(string material, string schemeKey)
		{
			TreeNode materialNode = FindMaterialNode(material);
			if (materialNode == null)
			{
				AddMaterial(material);
				// Nodes.Add appends, so the new material node is the last root node.
				materialNode = mExistingShaders.Nodes[mExistingShaders.Nodes.Count - 1];
			}

			int index = -1;
			for (int i = 0; i < materialNode.Nodes.Count; i++)
			{
				if (materialNode.Nodes[i].Text == schemeKey)
				{
					index = i;
					break;
				}
			}

			if (index == -1)
			{
				materialNode.Nodes.Add(schemeKey);
			}
		}

		public void ClearAllShaders()
		{
			mExistingShaders.Nodes.Clear();
		}

		public void SetNitrousShaderSystem(INitrousShaderSystem nitrousShaderSystem)
		{
			mINitrousShaderSystem = nitrousShaderSystem;
		}

		/// <summary>
		/// Sends the current keys and the editor text; it does not write mCurrent, which is saved
		/// only when the selection changes.
		/// </summary>
		private void mUpdate_Click(object sender, EventArgs e)
		{
			if (mINitrousShaderSystem != null)
			{
				// Update the actual Shader
				mINitrousShaderSystem.UpdateShaderContent(mCurrentMaterial, mCurrentSchemeKey, mShaderContent.Text);
			}
		}

		/// <summary>
		/// Resets the entry and the editor to mInit without calling UpdateShaderContent.
		/// </summary>
		private void mRestore_Click(object sender, EventArgs e)
		{
			if (mCurrentMaterial != null && mCurrentSchemeKey != null)
			{
				// Restore the version for rendering
				mShaders[mCurrentMaterial][mCurrentSchemeKey].mCurrent = mShaders[mCurrentMaterial][mCurrentSchemeKey].mInit;
				// Restore the version displayed in the window
				mShaderContent.Text = mShaders[mCurrentMaterial][mCurrentSchemeKey].mCurrent;
			}
		}

		#endregion Methods

		#region Properties

		/// <summary>
		/// Replacing the dictionary clears the old tree, drops the selection without saving the
		/// editor text, and adds nodes in the dictionary's enumeration order.
		/// </summary>
		public Dictionary<string, Dictionary<string, ShaderContent>> Shaders
		{
			set
			{
				if (mShaders != null)
				{
					ClearAllShaders();
				}

				mCurrentMaterial = null;
				mCurrentSchemeKey = null;
				mShaders = value;

				if (mShaders != null)
				{
					foreach (KeyValuePair<string, Dictionary<string, ShaderContent>> materialPair in mShaders)
					{
						foreach (KeyValuePair<string, ShaderContent> schemePair in materialPair.Value)
						{
							AddShader(materialPair.Key, schemePair.Key);
						}
					}
				}
			}
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.mExistingShaders = new System.Windows.Forms.TreeView();
			this.mUpdate = new System.Windows.Forms.Button();
			this.mShaderContent = new System.Windows.Forms.RichTextBox();
			this.mRestore = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(91, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Existing Shaders: ";
			// 
			// mExistingShaders
			// 
			this.mExistingShaders.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)); // Left + Top + Bottom
			this.mExistingShaders.Location = new System.Drawing.Point(12, 38);
			this.mExistingShaders.Name = "mExistingShaders";
			this.mExistingShaders.Size = new System.Drawing.Size(300, 667);
			this.mExistingShaders.TabIndex = 2;
			this.mExistingShaders.HideSelection = false;
			// 
			// mUpdate
			// 
			this.mUpdate.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right))); // Right + Top
			this.mUpdate.Location = new System.Drawing.Point(944, 9);
			this.mUpdate.Name = "mUpdate";
			this.mUpdate.Size = new System.Drawing.Size(75, 23);
			this.mUpdate.TabIndex = 4;
			this.mUpdate.Text = "Update";
			this.mUpdate.UseVisualStyleBackColor = true;
			this.mUpdate.Click += new System.EventHandler(this.mUpdate_Click);
			// 
			// mShaderContent
			// 
			this.mShaderContent.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right))); // Left + Right + Top + Bottom
			this.mShaderContent.Location = new System.Drawing.Point(319, 38);
			this.mShaderContent.Name = "mShaderContent";
			this.mShaderContent.Size = new System.Drawing.Size(700, 667);
			this.mShaderContent.TabIndex = 5;
			this.mShaderContent.Text = "";
			// 
			// mRestore
			// 
			this.mRestore.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right))); // Right + Top
			this.mRestore.Location = new System.Drawing.Point(863, 9);
			this.mRestore.Name = "mRestore";
			this.mRestore.Size = new System.Drawing.Size(75, 23);
			this.mRestore.TabIndex = 4;
			this.mRestore.Text = "Restore";
			this.mRestore.UseVisualStyleBackColor = true;
			this.mRestore.Click += new System.EventHandler(this.mRestore_Click);
			// 
			// DebuggerForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1031, 720);
			this.Controls.Add(this.mShaderContent);
			this.Controls.Add(this.mRestore);
			this.Controls.Add(this.mUpdate);
			this.Controls.Add(this.mExistingShaders);
			this.Controls.Add(this.label1);
			this.Name = "DebuggerForm";
			this.Text = "Nitrous Shader Debugger";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion Windows Form Designer generated code

		#endregion Methods
	}
}
