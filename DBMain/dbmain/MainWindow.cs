/*
 * Builds the main form in its constructor: a fill-docked page panel that shows one page at a time,
 * and a menu strip whose Database and ACE configuration entries swap that page, whose File menu
 * closes the form and whose Video menu opens the SDK sample as an owned window.
 */
using System;
using System.Windows.Forms;

namespace dbmain
{
    /// <summary>
    /// The program's main window: its menu reaches the screens, and the page panel shows the page
    /// that is open.
    /// </summary>
    public class MainWindow : Form
    {
        protected readonly MenuStrip menu = new MenuStrip();
        protected readonly ToolStripMenuItem fileMenu = new ToolStripMenuItem("&File");
        protected readonly Panel pagePanel = new Panel { Dock = DockStyle.Fill };
        protected readonly DatabasePage databasePage = new DatabasePage();
        protected readonly AcePageHost acePages = new AcePageHost();

        public MainWindow()
        {
            Text = "DBMain";
            Width = 1000;
            Height = 700;
            fileMenu.DropDownItems.Add("E&xit", null, (s, e) => Close());
            menu.Items.Add(fileMenu);
            menu.Items.Add("&Database", null, (s, e) => { pagePanel.Controls.Clear(); pagePanel.Controls.Add(databasePage); });
            menu.Items.Add("&ACE configuration", null, (s, e) => { pagePanel.Controls.Clear(); pagePanel.Controls.Add(acePages); });
            ToolStripMenuItem videoMenu = new ToolStripMenuItem("&Video");
            videoMenu.DropDownItems.Add("Video SDK &Sample...", null, (s, e) => new AdvancedCSharpSample.MainForm().Show(this));
            menu.Items.Add(videoMenu);
            // The panel is added before the menu so the menu docks first along the top and the
            // fill panel takes only the rest.
            Controls.Add(pagePanel);
            Controls.Add(menu);
            MainMenuStrip = menu;
        }
    }
}
