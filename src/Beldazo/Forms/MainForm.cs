/*
 * Hosts the device view under a menu and a four-page tab strip. The tab pages hold no content;
 * changing the selected tab calls the matching Show method on the device view. Loading shows the
 * communication view, sizes the window and applies the stored language. Closing asks the device
 * view to save its settings.
 */
using System;
using System.Windows.Forms;
using BD_DAQ.GUI;
using Beldazo.Helpers;

namespace Beldazo.Forms
{
    /// <summary>
    /// Main window: the menu, the view tabs and the device view. The tabs only switch the device
    /// view, which sits below them as the form's direct child.
    /// </summary>
    public class MainForm : Form
    {
        #region Controls
        private MenuStrip msMain;
        private ToolStripMenuItem tsmiFile;
        private ToolStripMenuItem tsmiExit;
        private ToolStripMenuItem tsmiInfo;
        private TabControl tabControlView;
        private TabPage tabPageCommunication;
        private TabPage tabPageConfiguration;
        private TabPage tabPageTable;
        private TabPage tabPageDiagram;
        private UCDm01 ucDm01;
        #endregion

        public MainForm()
        {
            InitializeComponent();
        }

        #region Event handlers
        /// <summary>
        /// Shows the communication view and applies the saved language.
        /// </summary>
        private void MainFormLoad(object sender, EventArgs e)
        {
            // The communication view is shown before ClientSize is set, so the size change reaches
            // the resize handler that lays out the device view.
            ucDm01.ShowMainView(true);
            // Sized after ShowMainView has hooked the resize that lays out the device view.
            ClientSize = new System.Drawing.Size(1260, 900);
            UILanguageFormatter.Instance.ChangeLanguage(BD_DAQ.Properties.Settings.Default.GUILanguage, this);
        }

        private void MainFormFormClosing(object sender, FormClosingEventArgs e)
        {
            // Close from the Exit item also raises FormClosing, so settings are saved on that path
            // too.
            ucDm01.SaveDefaultSettings();
        }

        private void TabControlViewSelectedIndexChanged(object sender, EventArgs e)
        {
            // The indexes follow the order of the pages added in InitializeComponent, so
            // reordering the pages there changes which view each tab opens.
            switch (tabControlView.SelectedIndex)
            {
                case 0:
                    ucDm01.ShowMainView(true);
                    break;
                case 1:
                    ucDm01.ShowSettingsView();
                    break;
                case 2:
                    ucDm01.ShowTableView();
                    break;
                case 3:
                    ucDm01.ShowDiagrammView();
                    break;
            }
        }

        private void TsmiExitClick(object sender, EventArgs e)
        {
            Close();
        }

        private void TsmiInfoClick(object sender, EventArgs e)
        {
            // The caption is whatever tsmiInfo.Text holds at that moment.
            MessageBox.Show(this, Application.ProductName + " " + Application.ProductVersion, tsmiInfo.Text);
        }
        #endregion

        #region Layout
        /// <summary>
        /// Docking lays out the last added control first, so the menu takes the top, the tab strip
        /// comes below it, and the device view fills the rest. The tab strip's 22-pixel height
        /// shows only the tab headers.
        /// </summary>
        private void InitializeComponent()
        {
            msMain = new MenuStrip();
            tsmiFile = new ToolStripMenuItem("File");
            tsmiExit = new ToolStripMenuItem("Exit");
            tsmiInfo = new ToolStripMenuItem("Info");
            tabControlView = new TabControl();
            tabPageCommunication = new TabPage("Communication");
            tabPageConfiguration = new TabPage("Configuration");
            tabPageTable = new TabPage("Table");
            tabPageDiagram = new TabPage("Diagram");
            ucDm01 = new UCDm01();
            SuspendLayout();

            msMain.Name = "msMain";
            tsmiFile.DropDownItems.Add(tsmiExit);
            msMain.Items.AddRange(new ToolStripItem[] { tsmiFile, tsmiInfo });
            tsmiExit.Click += TsmiExitClick;
            tsmiInfo.Click += TsmiInfoClick;

            tabControlView.Name = "tabControlView";
            tabControlView.Dock = DockStyle.Top;
            tabControlView.Height = 22;
            tabControlView.TabPages.AddRange(new[] { tabPageCommunication, tabPageConfiguration, tabPageTable, tabPageDiagram });
            tabControlView.SelectedIndexChanged += TabControlViewSelectedIndexChanged;

            ucDm01.Name = "ucDm01";
            ucDm01.Dock = DockStyle.Fill;

            Controls.Add(ucDm01);
            Controls.Add(tabControlView);
            Controls.Add(msMain);
            MainMenuStrip = msMain;
            Name = "MainForm";
            Text = "BD_DAQ";
            Load += MainFormLoad;
            FormClosing += MainFormFormClosing;
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
