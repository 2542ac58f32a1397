/*
 * Shows a fixed-size dialog with the program name, its version and an Ok button. The constructor
 * builds the controls first and only then fills the version label. Ok, or Enter through
 * AcceptButton, closes the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace rovidhosszu
{
    /// <summary>
    /// Névjegy: a program neve és változata.
    /// </summary>
    public class form_névjegy: Form
    {
        #region változók
        private Label label_név;
        private Label label_változat;
        private Button button_ok;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region konstruktor
        public form_névjegy()
        {
            InitializeComponent();
            // Must come after InitializeComponent, because label_változat is created there.
            label_változat.Text = "Változat: " + Application.ProductVersion;
        }
        #endregion

        #region eseménykezelő
        private void button_ok_Click(object sender, EventArgs e)
        {
            // Close, nem Hide: Mono alatt a Hide letiltva hagyja a főablakot.
            Close();
        }
        #endregion

        #region dispose

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // Dispose frees the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region tervező

        private void InitializeComponent()
        {
            this.label_név = new Label();
            this.label_változat = new Label();
            this.button_ok = new Button();
            this.SuspendLayout();
            // 
            // label_név
            // 
            this.label_név.Font = new Font("Times New Roman", 20F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_név.Location = new Point(12, 30);
            this.label_név.Name = "label_név";
            this.label_név.Size = new Size(413, 40);
            this.label_név.TabIndex = 1;
            this.label_név.Text = "Dratetec Rövid-hosszú";
            this.label_név.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label_változat
            // 
            this.label_változat.Font = new Font("Times New Roman", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label_változat.Location = new Point(12, 100);
            this.label_változat.Name = "label_változat";
            this.label_változat.Size = new Size(413, 30);
            this.label_változat.TabIndex = 2;
            this.label_változat.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // button_ok
            // 
            this.button_ok.Font = new Font("Times New Roman", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.button_ok.Location = new Point(119, 215);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new Size(199, 39);
            this.button_ok.TabIndex = 0;
            this.button_ok.Text = "Ok";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new EventHandler(this.button_ok_Click);
            // 
            // form_névjegy
            // 
            this.AcceptButton = this.button_ok;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(255, 192, 128);
            this.ClientSize = new Size(437, 266);
            this.Controls.Add(this.label_név);
            this.Controls.Add(this.label_változat);
            this.Controls.Add(this.button_ok);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "form_névjegy";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Névjegy";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
