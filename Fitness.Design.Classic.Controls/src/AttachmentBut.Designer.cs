namespace Fitness.Design.Classic.Controls
{
    partial class AttachmentBut
    {
        private System.Windows.Forms.Label CtlText;
        private System.Windows.Forms.PictureBox CtlIco;
        private System.Windows.Forms.PictureBox CtlBut;

        private void InitializeComponent()
        {
            this.CtlText = new System.Windows.Forms.Label();
            this.CtlBut = new System.Windows.Forms.PictureBox();
            this.CtlIco = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.CtlBut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtlIco)).BeginInit();
            this.SuspendLayout();
            // 
            // CtlText
            // 
            this.CtlText.Location = new System.Drawing.Point(16, 0);
            this.CtlText.Margin = new System.Windows.Forms.Padding(0);
            this.CtlText.Name = "CtlText";
            this.CtlText.Size = new System.Drawing.Size(96, 16);
            this.CtlText.TabIndex = 1;
            this.CtlText.Text = "empty";
            this.CtlText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CtlBut
            // 
            this.CtlBut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CtlBut.Dock = System.Windows.Forms.DockStyle.Right;
            this.CtlBut.Image = global::Fitness.Design.Classic.Controls.Properties.Resources.Del;
            this.CtlBut.Location = new System.Drawing.Point(112, 0);
            this.CtlBut.Name = "CtlBut";
            this.CtlBut.Size = new System.Drawing.Size(16, 18);
            this.CtlBut.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.CtlBut.TabIndex = 3;
            this.CtlBut.TabStop = false;
            this.CtlBut.Click += new System.EventHandler(this.CtlBut_Click);
            // 
            // CtlIco
            // 
            this.CtlIco.Dock = System.Windows.Forms.DockStyle.Left;
            this.CtlIco.Image = global::Fitness.Design.Classic.Controls.Properties.Resources.Attachment;
            this.CtlIco.Location = new System.Drawing.Point(0, 0);
            this.CtlIco.Name = "CtlIco";
            this.CtlIco.Size = new System.Drawing.Size(16, 18);
            this.CtlIco.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.CtlIco.TabIndex = 4;
            this.CtlIco.TabStop = false;
            // 
            // AttachmentBut
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.CtlText);
            this.Controls.Add(this.CtlBut);
            this.Controls.Add(this.CtlIco);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AttachmentBut";
            this.Size = new System.Drawing.Size(128, 18);
            ((System.ComponentModel.ISupportInitialize)(this.CtlBut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtlIco)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
