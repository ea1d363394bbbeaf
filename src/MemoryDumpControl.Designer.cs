namespace ElsaBex
{
    partial class MemoryDumpControl
    {
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_caption = new System.Windows.Forms.Label();
            this.listView_dump = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // label_caption
            // 
            this.label_caption.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_caption.Location = new System.Drawing.Point(0, 0);
            this.label_caption.Name = "label_caption";
            this.label_caption.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_caption.Size = new System.Drawing.Size(710, 22);
            this.label_caption.TabIndex = 0;
            this.label_caption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listView_dump
            // 
            this.listView_dump.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_dump.FullRowSelect = true;
            this.listView_dump.HideSelection = false;
            this.listView_dump.Location = new System.Drawing.Point(0, 22);
            this.listView_dump.MultiSelect = false;
            this.listView_dump.Name = "listView_dump";
            this.listView_dump.Size = new System.Drawing.Size(710, 420);
            this.listView_dump.TabIndex = 1;
            this.listView_dump.UseCompatibleStateImageBehavior = false;
            this.listView_dump.View = System.Windows.Forms.View.Details;
            this.listView_dump.VirtualMode = true;
            this.listView_dump.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listView_dump_RetrieveVirtualItem);
            // 
            // MemoryDumpControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listView_dump);
            this.Controls.Add(this.label_caption);
            this.Name = "MemoryDumpControl";
            this.Size = new System.Drawing.Size(710, 442);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label_caption;
        private System.Windows.Forms.ListView listView_dump;
    }
}
