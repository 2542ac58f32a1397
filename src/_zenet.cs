/*
 * Shows a short result message in a dialog. The constructor flag chooses between two message
 * lists, and Load sizes a self-fitting label over the area above the OK button, fills it with a
 * random entry and starts a timer. The dialog closes when OK is pressed or, through the same
 * handler, at the timer's first tick after 4000 ms.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace rovidhosszu
{
    public class Form_üzenet: Form
    {
        #region változók


        /// <summary>
        /// Its font is refitted whenever its text or size changes, so each size and text set in
        /// ablakbeállítás triggers a refit.
        /// </summary>
        méretező_label felirat = new méretező_label();
        private bool sikerült;
        private Button button_ok;
        private Timer timer1;
        private System.ComponentModel.IContainer components = null;
        #endregion //változók

        #region konstruktor
        /// <summary>
        /// True picks from the list of 19 messages, false from the list of 6.
        /// </summary>
        public Form_üzenet(Boolean eredmény)
        {
            InitializeComponent();
            sikerült = eredmény;
        }
        #endregion

        #region eseménykezelő

        private void Form_üzenet_Load(object sender, EventArgs e)
        {
            ablakbeállítás();
        }
        #endregion
        
        #region procedúra
        private void ablakbeállítás()
        {
            CenterToParent();
            Text = "Dratetec Rövid-hosszú";
            Controls.Add(felirat);
            felirat.Top = 0;
            felirat.Left = 0;
            // Stops 5 pixels above the button: with the designer's button Top of 215, the label is
            // 210 high.
            felirat.Height = button_ok.Top - 5;
            felirat.Width = Width;
            felirat.Visible = true;
            szövegbeállítás();
            // Started last, so the 4000 ms countdown begins after the text is shown.
            timer1.Enabled = true;
        }
        private void szövegbeállítás()
        {
            //lépés: tömb elkészítése a szöveghez
            string[] igazszöveg ={"Ügyes vagy!", "Kitűnő megoldás!", "Nagyon jó!",
        "Remek!","Hihetetlen!","Fantasztikus!", "Te vagy a legjobb!", "Ez igen!"
        , "Hurrá!", "Sztár vagy!", "Király!", "Csodálatos megoldás!", "Ez a megoldás nem mindennapi tehetségre vall!"
        , "Gratulálok!", "Szuper!", "Tökéletes!", "Hihetetlen, hogy milyen ügyes vagy!", "Igen, pont erre gondoltam!"
        , "Ennél szebbet rajzolni sem lehet!"};
            string[] hamisszöveg = { "Sajnos, ez nem jó!" , "Sajnálom, de ezt nem fogadhatom el!", "Kérlek, próbáld meg újra!",
        "Az az igazság, hogy ez nem jó!","Hát, ez bizony nem sikerült!", "Gondold át még egyszer, kérlek!"
        };

            Random r = new Random();
            // Next(n) returns 0 to n-1, e.g. 0 to 18 for the 19 entries, so every index is valid.
            if (sikerült) felirat.Text = igazszöveg[r.Next(igazszöveg.Length)];
            else felirat.Text = hamisszöveg[r.Next(hamisszöveg.Length)];

        }
        #endregion
        private void button_ok_Click(object sender, EventArgs e)
        {
            // Close ends ShowDialog for the caller and enables its window again, under Mono too
            // (Hide there leaves it disabled). The caller makes a new dialog for each answer.
            Close();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Reuses the OK handler, which ignores its arguments.
            button_ok_Click(new Object(), new EventArgs());
        }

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
            this.components = new System.ComponentModel.Container();
            this.button_ok = new Button();
            this.timer1 = new Timer(this.components);
            this.SuspendLayout();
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
            // timer1
            // 
            this.timer1.Interval = 4000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // Form_üzenet
            // 
            this.AcceptButton = this.button_ok;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(255, 192, 128);
            this.ClientSize = new Size(437, 266);
            this.Controls.Add(this.button_ok);
            this.Name = "Form_üzenet";
            this.Text = "Form2";
            this.Load += new EventHandler(this.Form_üzenet_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
