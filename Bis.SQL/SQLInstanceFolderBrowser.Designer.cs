namespace Bis.SQL
{
    partial class SQLInstanceFolderBrowser
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SQLInstanceFolderBrowser));
            this.m_TreeView = new System.Windows.Forms.TreeView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.infoDescr = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textSelected = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_TreeView
            // 
            resources.ApplyResources(this.m_TreeView, "m_TreeView");
            this.m_TreeView.ImageList = this.imageList;
            this.m_TreeView.Name = "m_TreeView";
            this.m_TreeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.m_TreeView_BeforeExpand);
            this.m_TreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_TreeView_AfterSelect);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "folder_16x16.png");
            // 
            // infoDescr
            // 
            resources.ApplyResources(this.infoDescr, "infoDescr");
            this.infoDescr.Name = "infoDescr";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // textSelected
            // 
            resources.ApplyResources(this.textSelected, "textSelected");
            this.textSelected.Name = "textSelected";
            this.textSelected.ReadOnly = true;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // SQLInstanceFolderBrowser
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.textSelected);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.infoDescr);
            this.Controls.Add(this.m_TreeView);
            this.KeyPreview = true;
            this.Name = "SQLInstanceFolderBrowser";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.SQLInstanceFolderBrowser_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SQLInstanceFolderBrowser_KeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TreeView m_TreeView;
        private System.Windows.Forms.Label infoDescr;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textSelected;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.ImageList imageList;
    }
}
