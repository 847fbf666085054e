namespace DalveTo
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private AxDalnoLin.AxMINOLORTalker axMINOLORTalker1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.axMINOLORTalker1 = new AxDalnoLin.AxMINOLORTalker();
            ((System.ComponentModel.ISupportInitialize)(this.axMINOLORTalker1)).BeginInit();
            this.SuspendLayout();
            // 
            // axMINOLORTalker1
            // 
            this.axMINOLORTalker1.Enabled = true;
            this.axMINOLORTalker1.Location = new System.Drawing.Point(12, 200);
            this.axMINOLORTalker1.Name = "axMINOLORTalker1";
            this.axMINOLORTalker1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axMINOLORTalker1.OcxState")));
            this.axMINOLORTalker1.Size = new System.Drawing.Size(100, 50);
            this.axMINOLORTalker1.TabIndex = 0;
            this.axMINOLORTalker1.Visible = false;
            this.axMINOLORTalker1.TransactionComplete += new System.EventHandler(this.axMINOLORTalker1_TransactionComplete);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.axMINOLORTalker1);
            this.Name = "Form1";
            this.ShowInTaskbar = false;
            this.Text = "Form1";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            ((System.ComponentModel.ISupportInitialize)(this.axMINOLORTalker1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
