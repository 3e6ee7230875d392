/*
 * A status-bar panel that shows a workspace name by storing it as the panel's Text, and disposes
 * its component container only when disposing is true.
 */
using System;
using System.Windows.Forms;
using Agilent.B1500.Common.Nls;

namespace Agilent.B1500.GuiModels.Applications
{
    public class WorkspaceIndicator : StatusBarPanel, IWorkspaceIndicator
    {
        private System.ComponentModel.IContainer components;
        public WorkspaceIndicator()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Reads and writes Text directly, so the name and the shown text never differ.
        /// </summary>
        public String WorkspaceName
        {
            get { return Text; }
            set { Text = value; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
