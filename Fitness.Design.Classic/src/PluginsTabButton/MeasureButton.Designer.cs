namespace Fitness.Design.Classic.PluginsTabButton
{
    partial class MeasureButton
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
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
            this.SuspendLayout();
            // 
            // MeasureButton
            // 
            this.HoverImage = global::Fitness.Design.Classic.Properties.Resources.TabMeasureHover;
            this.Image = global::Fitness.Design.Classic.Properties.Resources.TabMeasureDefault;
            this.Name = "MeasureButton";
            this.Size = new System.Drawing.Size(143, 57);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
