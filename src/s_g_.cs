/*
 * Shows a window filled by a docked WebBrowser that loads the address passed to the constructor.
 * Dispose frees the designer components, if any, and then the controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SudokuApplication
{
    /// <summary>
    /// A súgó ablak: a konstruktornak adott címen álló oldalt mutatja.
    /// </summary>
    public class Form_súgó: Form
    {
        #region változók
        private WebBrowser webBrowser1;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region konstruktor
        public Form_súgó(string cím)
        {
            InitializeComponent();
            // This needs the browser built by InitializeComponent. Navigate loads asynchronously,
            // so the page may appear after the constructor has returned.
            webBrowser1.Navigate(cím);
        }
        #endregion

        #region dispose

        protected override void Dispose(bool disposing)
        {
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
            this.webBrowser1 = new WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = DockStyle.Fill;
            this.webBrowser1.Location = new Point(0, 0);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new Size(784, 562);
            this.webBrowser1.TabIndex = 0;
            // 
            // Form_súgó
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(784, 562);
            this.Controls.Add(this.webBrowser1);
            this.Name = "Form_súgó";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Form_súgó";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
