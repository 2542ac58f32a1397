/*
 * Runs a fill-in exercise. It reads 50 entries from felb.srt, shows one unused sentence with its
 * two words replaced by empty drop gaps, and shows the two words above as drag sources in random
 * left/right order. OK checks that gap 1 holds the earlier word and gap 3 the later one, shows
 * Form_üzenet with the result, and moves to a new sentence only after a correct answer. sor_id and
 * the used flags in sorok carry the state between beáll and the handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace rovidhosszu
{
    public class Form_főablak: Form
    {
        #region változók

        /// <summary>
        /// Exactly 50 entries: sorokbetöltése fills every slot, and beáll, újrakezd and
        /// van_még_nem_használt_sor read all of them.
        /// </summary>
        egy_sor[]  sorok = new egy_sor[50]; //itt tároljuk a mondatdarabokat
        private Button button_ok;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fájlToolStripMenuItem;
        private ToolStripMenuItem súgóToolStripMenuItem;
        private ToolStripMenuItem kilépToolStripMenuItem;
        private ToolStripMenuItem súgóToolStripMenuItem1;
        private ToolStripMenuItem névjegyToolStripMenuItem;
        private ToolStripMenuItem újToolStripMenuItem;
        private ToolStripMenuItem wwwcyvenohuToolStripMenuItem;
        private ToolStripMenuItem diszlexiásAGyermekemIngyenesDiszlexiatesztSzülőknekToolStripMenuItem;

        int sor_id; //ez a sor azonosítása a mondatokhoz
        /// <summary>
        /// Label array, ami tartalmazza a mondatrészek
        /// </summary>
        Label[] label_részek = new Label[5];
        Label label_felirat = new Label();
        /// <summary>
        /// Index 0 receives the earlier word and 1 the later one, but tárolóelhelyezés may show
        /// them in either order.
        /// </summary>
        Label[] label_tároló = new Label[2];
        /// <summary>
        /// Made once, so the left/right choice does not repeat the seed of the sentence pick.
        /// </summary>
        Random véletlen = new Random();

        private System.ComponentModel.IContainer components = null;
#endregion

        #region konstruktor
        public Form_főablak()
        {
            InitializeComponent();

        }
        #endregion
        #region eseménykezelő
        /// <summary>
        /// ablakbeállítás positions label_felirat and button_ok, whose Bottom and Top
        /// cimke_beállítás uses; beáll must come last because it needs the loaded sorok and both
        /// label arrays.
        /// </summary>
        private void Form_főablak_Load(object sender, EventArgs e)
        {
            ablakbeállítás();
            sorokbetöltése();
            cimke_beállítás();
            beáll();
            
        }

        private void label_tároló_MouseDown(object sender, MouseEventArgs e)
        {
            Control l = (Control)sender;
            // Only the text is passed and the source label keeps its word, so the same word can be
            // dropped into both gaps.
            l.DoDragDrop(l.Text, DragDropEffects.All); //ha odaviszi, átadjuk neki
        }

        private void label_részek_DragOver(object sender, DragEventArgs e)
        {
            // Without setting an effect here, the gap refuses the drop. Only a word (text) is
            // taken, so a file or picture from another program is refused.
            e.Effect = e.Data.GetDataPresent(DataFormats.Text) ? DragDropEffects.Move : DragDropEffects.None; //mozgatható ide, de csak áttenni... nem ám bemásolni
        }

        private void label_részek_DragDrop(object sender, DragEventArgs e)
        {
            Control l = (Control)sender;
            // A drop overwrites whatever word the gap held.
            l.Text = e.Data.GetData(DataFormats.Text).ToString(); //ezt raktuk át
        }
        private void button_ok_Click(object sender, EventArgs e)
        {
            // Compares exact strings: the gap texts must equal the words in sentence order.
            if ((sorok[sor_id].első_szó == label_részek[1].Text) && (sorok[sor_id].második_szó == label_részek[3].Text))
            {
                Form_üzenet szöveg = new Form_üzenet(true);
                szöveg.ShowDialog();
                // A wrong answer keeps the current sentence and gaps so they can be corrected;
                // ShowDialog returns only after the message closes.
                beáll();
            }
            else
            {
                Form_üzenet szöveg = new Form_üzenet(false);
                szöveg.ShowDialog();
            }
        }
        
        private void kilépToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void újToolStripMenuItem_Click(object sender, EventArgs e)
        {
            beáll();
        }

        private void súgóToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            SudokuApplication.Form_súgó f = new SudokuApplication.Form_súgó(Application.StartupPath + "\\sugo.mht");
            f.Text = "Dratetec Rövid-hosszú";
            f.ShowDialog();
        }

        private void wwwcyvenohuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SudokuApplication.Form_súgó f = new SudokuApplication.Form_súgó("http://www.cyveno.example");
            f.Text = "Dratetec Rövid-hosszú";
            f.ShowDialog();
        }
        private void diszlexiásAGyermekemIngyenesDiszlexiatesztSzülőknekToolStripMenuItem_Click(object sender, EventArgs e)
        {
             SudokuApplication.Form_súgó f = new SudokuApplication.Form_súgó("http://www.szuloiproba.example");
             f.Text = "Dratetec Rövid-hosszú";
             f.ShowDialog();
        }

        private void névjegyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            form_névjegy f = new form_névjegy();

            f.ShowDialog();
        }

        #endregion

        #region procedúrák
        private void ablakbeállítás()
        {
            Controls.Add(label_felirat);
            label_felirat.AutoSize = true;
            label_felirat.Font = new Font("Times new roman", 20);
            label_felirat.Text = "Tedd a szavakat a helyükre!";
            label_felirat.Left = System.Convert.ToInt16((Width / 2) - (label_felirat.Width / 2));
            label_felirat.Top = menuStrip1.Bottom + 10;
            //ablak beállítása fix méretűre
            MaximumSize = Size;
            MinimumSize = Size;
            MinimizeBox = false;
            MaximizeBox = false;
            CenterToParent();
            button_ok.Left = System.Convert.ToInt16(Width / 2 - button_ok.Width / 2);
            // The button's bottom edge sits 50 pixels above the window's lower edge.
            button_ok.Top = Height - button_ok.Height - 50;
            //itt hozzuk létre a tárolókat
            for (int i = 0; i < label_tároló.Length; i++)
            {
                label_tároló[i] = new Label();
                label_tároló[i].Font = new Font("times new roman", 20);
                label_tároló[i].AutoSize = true;
                label_tároló[i].BackColor = Color.White;
                label_tároló[i].BorderStyle = BorderStyle.FixedSingle;
                Controls.Add(label_tároló[i]);
                // The word row is centred on the line one third of the way from the heading to the
                // button; the sentence row in cimke_beállítás uses two thirds. E.g. with heading
                // Bottom 70 and button Top 370, 300/3=100, so Top is 170 minus half the label
                // height.
                label_tároló[i].Top = label_felirat.Bottom + System.Convert.ToInt16((button_ok.Top - label_felirat.Bottom) / 3 - label_tároló[i].Height / 2);
                label_tároló[i].Text = "próba";
                label_tároló[i].MouseDown += new MouseEventHandler(label_tároló_MouseDown);
                
            }
            tárolóelhelyezés();
        }
        private void tárolóelhelyezés()
        {
            // Uses the shared véletlen, and Next(2) gives 0 or 1, so each order has a half chance.
            // Each label is centred on its third of the width by its own Width, so the texts must
            // be set first, as beáll does.
            Random r = véletlen;//fele-fele eséllyel rendezzük el a keveréket, hogy ne legyen nyert: 1. jó
            if (r.Next(2) == 0)
            {
                label_tároló[0].Left = System.Convert.ToInt16((Width / 3 * 1) - label_tároló[0].Width / 2);
                label_tároló[1].Left = System.Convert.ToInt16((Width / 3 * 2) - label_tároló[1].Width / 2);
            }
            else
            {
                label_tároló[1].Left = System.Convert.ToInt16((Width / 3 * 1) - label_tároló[1].Width / 2);
                label_tároló[0].Left = System.Convert.ToInt16((Width / 3 * 2) - label_tároló[0].Width / 2);
            }
        }
        private void cimke_beállítás()
        {
            for (int i = 0; i < label_részek.Length; i++) //végigmegyünk
            {
                //label példányosítása
                label_részek[i] = new Label();
                Controls.Add(label_részek[i]);
                // Only the gaps get a border, a white background and drop handlers.
                if ((i == 1) || (i == 3)) //ha ez egy teljesítendő rész
                {
                    label_részek[i].BorderStyle = BorderStyle.FixedSingle;
                    label_részek[i].BackColor = Color.White;
                    label_részek[i].AllowDrop = true;
                    label_részek[i].DragOver += new DragEventHandler(label_részek_DragOver);
                    label_részek[i].DragDrop += new DragEventHandler(label_részek_DragDrop);


                }
                else label_részek[i].BorderStyle = BorderStyle.None;
                label_részek[i].Top = label_felirat.Bottom + System.Convert.ToInt16((button_ok.Top - label_felirat.Bottom) / 3 * 2 - label_részek[i].Height / 2);
                // Hidden until cimkékbe_beír has filled and placed them.
                label_részek[i].Visible = false;
                label_részek[i].TextAlign = ContentAlignment.TopCenter;
                label_részek[i].Font = new Font("Times New Roman", 20);

            }
        }
        private void beáll() //csinál egy mondatot
        {
            // When all 50 are used, every flag is cleared, so the search loop below always finds
            // an unused entry and ends.
            if (!(van_még_nem_használt_sor()))
            {
                újrakezd();
            }
            // A separate generator, made on each call.
            Random r = new Random();
            do //keres egy sort
            {
                sor_id = r.Next(sorok.Length);
                
            }

            while (sorok[sor_id].volt_már());
            sorok[sor_id].jelöld_meg_hogy_ez_már_volt();
            cimkékbe_beír();
            label_tároló[0].Text = sorok[sor_id].első_szó;
            label_tároló[1].Text = sorok[sor_id].második_szó;
            tárolóelhelyezés();
        }
        private void cimkékbe_beír()
        {
            //label-ekbe bérajzoltatjuk magunkat...

            int hossz = 0; //ezzel számoljuk ki a hossz alapján a szélességet
            // Each label gets its text with AutoSize on so it is measured. A gap then keeps that
            // measured size with AutoSize off and its text cleared, so it fits the missing word.
            for (int i = 0; i < label_részek.Length; i++) //végigmegyünk...
            {
                label_részek[i].Visible = false;
                label_részek[i].Width = 1;
                label_részek[i].AutoSize = true;
                label_részek[i].Text = sorok[sor_id].mondatrészek(i) ;
                if ((i == 1) || (i == 3))
                {
                    label_részek[i].Tag = label_részek[i].Text;
                    int szélesség = label_részek[i].Width; //megjegyezzük
                    int magasság = label_részek[i].Height;
                    label_részek[i].AutoSize = false;
                    label_részek[i].Text = null;
                    label_részek[i].Width = szélesség;
                    label_részek[i].Height = magasság;
                    label_részek[i].AllowDrop = true;
                }
                hossz += label_részek[i].Width;
            } //ciklus vége
            // The gaps are widened to the same width below, which adds their difference to the row.
            hossz += Math.Abs(label_részek[1].Width - label_részek[3].Width);
            // Example: gaps of 60 and 90 pixels count as 150 plus the 30 added above, which equals
            // the 90+90 they occupy once widened.
            label_részek[0].Left = System.Convert.ToInt16(this.Width / 2 - hossz / 2) ; //ez beállítja a legelsőt, majd ráaggatjuk mesterségesen a többit
            label_részek[0].Visible = true;
            // Both gaps get the larger width, so their size does not tell the words apart.
            if (label_részek[1].Width > label_részek[3].Width) label_részek[3].Width = label_részek[1].Width;
            else label_részek[1].Width = label_részek[3].Width; //ez széthúzza a szélességeket, hogy ugyanakkorák legyenek. Fix szövegbox-ok lesznek
            //ezzel be vagyunk állítva, ráaggatjuk a szöveget mindre
            for (int i = 1; i < label_részek.Length; i++)
            {
                // Chains each label to the previous one's right edge, so the widths must be final
                // before this loop.
                label_részek[i].Left = label_részek[i - 1].Right;
                label_részek[i].Visible = true;
            }

        }
        private void újrakezd()
        {
            // Requires every slot to hold an entry.
            foreach (egy_sor e in sorok)
            {
                e.jelöld_meg_hogy_ez_még_nem_volt();
            }
        }
        private bool van_még_nem_használt_sor()
        {
            for (int i = 0; i < sorok.Length; i++)
            {

                if (!(sorok[i].volt_már())) return true;
            }
            return false;
        }
        private void sorokbetöltése()
        {
            System.IO.StreamReader s;
            // Without the sentences the exercise cannot run, so the program ends after the message.
            if (!(System.IO.File.Exists(Application.StartupPath + "\\felb.srt"))) { MessageBox.Show("Ismeretlen hiba"); Environment.Exit(1); }
            s = System.IO.File.OpenText(Application.StartupPath + "\\felb.srt"); //szöveges fájlként megnyitjuk. Mert ez a feladat csak ezt írja elő....
            for (int i = 0; i < sorok.Length; i++)
            {
                // The first two lines are the words in either order, since egy_sor orders them by
                // position, and the third is the sentence. 150 lines are read and any later lines
                // are ignored. A short file yields null, and the egy_sor constructor then throws.
                String x, y, z; //itt visszakeressük a két szót meg a mondatot. Tehát egy bejegyzés itt pont 3 sort fog jelenteni
                x = s.ReadLine();
                y = s.ReadLine();
                z = s.ReadLine(); //bajok lehetnek, ha a fájl nem pontosan ilyen hármasokból áll... szóval Vigyázz!
                sorok[i] = new egy_sor(x, y, z);

            }
            s.Close();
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

        /// <summary>
        /// Designer layout: a 988x456 client area, a Fájl menu with Új (F2) and Kilép, and a Súgó
        /// menu with Súgó... (F1) and three more items.
        /// </summary>
        private void InitializeComponent()
        {
            this.button_ok = new Button();
            this.menuStrip1 = new MenuStrip();
            this.fájlToolStripMenuItem = new ToolStripMenuItem();
            this.újToolStripMenuItem = new ToolStripMenuItem();
            this.kilépToolStripMenuItem = new ToolStripMenuItem();
            this.súgóToolStripMenuItem = new ToolStripMenuItem();
            this.súgóToolStripMenuItem1 = new ToolStripMenuItem();
            this.névjegyToolStripMenuItem = new ToolStripMenuItem();
            this.wwwcyvenohuToolStripMenuItem = new ToolStripMenuItem();
            this.diszlexiásAGyermekemIngyenesDiszlexiatesztSzülőknekToolStripMenuItem = new ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_ok
            // 
            this.button_ok.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.button_ok.Location = new Point(351, 319);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new Size(192, 48);
            this.button_ok.TabIndex = 0;
            this.button_ok.Text = "Ok";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new EventHandler(this.button_ok_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.fájlToolStripMenuItem,
            this.súgóToolStripMenuItem});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(988, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fájlToolStripMenuItem
            // 
            this.fájlToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.újToolStripMenuItem,
            this.kilépToolStripMenuItem});
            this.fájlToolStripMenuItem.Name = "fájlToolStripMenuItem";
            this.fájlToolStripMenuItem.Size = new Size(36, 20);
            this.fájlToolStripMenuItem.Text = "&Fájl";
            // 
            // újToolStripMenuItem
            // 
            this.újToolStripMenuItem.Name = "újToolStripMenuItem";
            this.újToolStripMenuItem.ShortcutKeys = Keys.F2;
            this.újToolStripMenuItem.Size = new Size(152, 22);
            this.újToolStripMenuItem.Text = "&Új";
            this.újToolStripMenuItem.Click += new EventHandler(this.újToolStripMenuItem_Click);
            // 
            // kilépToolStripMenuItem
            // 
            this.kilépToolStripMenuItem.Name = "kilépToolStripMenuItem";
            this.kilépToolStripMenuItem.Size = new Size(152, 22);
            this.kilépToolStripMenuItem.Text = "&Kilép";
            this.kilépToolStripMenuItem.Click += new EventHandler(this.kilépToolStripMenuItem_Click);
            // 
            // súgóToolStripMenuItem
            // 
            this.súgóToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.súgóToolStripMenuItem1,
            this.névjegyToolStripMenuItem,
            this.wwwcyvenohuToolStripMenuItem,
            this.diszlexiásAGyermekemIngyenesDiszlexiatesztSzülőknekToolStripMenuItem});
            this.súgóToolStripMenuItem.Name = "súgóToolStripMenuItem";
            this.súgóToolStripMenuItem.Size = new Size(43, 20);
            this.súgóToolStripMenuItem.Text = "&Súgó";
            // 
            // súgóToolStripMenuItem1
            // 
            this.súgóToolStripMenuItem1.Name = "súgóToolStripMenuItem1";
            this.súgóToolStripMenuItem1.ShortcutKeys = Keys.F1;
            this.súgóToolStripMenuItem1.Size = new Size(356, 22);
            this.súgóToolStripMenuItem1.Text = "&Súgó...";
            this.súgóToolStripMenuItem1.Click += new EventHandler(this.súgóToolStripMenuItem1_Click);
            // 
            // névjegyToolStripMenuItem
            // 
            this.névjegyToolStripMenuItem.Name = "névjegyToolStripMenuItem";
            this.névjegyToolStripMenuItem.Size = new Size(356, 22);
            this.névjegyToolStripMenuItem.Text = "Névjegy...";
            this.névjegyToolStripMenuItem.Click += new EventHandler(this.névjegyToolStripMenuItem_Click);
            // 
            // wwwcyvenohuToolStripMenuItem
            // 
            this.wwwcyvenohuToolStripMenuItem.Name = "wwwcyvenohuToolStripMenuItem";
            this.wwwcyvenohuToolStripMenuItem.Size = new Size(356, 22);
            this.wwwcyvenohuToolStripMenuItem.Text = "www.cyveno.example";
            this.wwwcyvenohuToolStripMenuItem.Click += new EventHandler(this.wwwcyvenohuToolStripMenuItem_Click);
            // 
            // diszlexiásAGyermekemIngyenesDiszlexiatesztSzülőknekToolStripMenuItem
            // 
            this.diszlexiásAGyermekemIngyenesDiszlexiatesztSzülőknekToolStripMenuItem.Name = "diszlexiásAGyermekemIngyenesDiszlexiatesztSzülőknekToolStripMenuItem";
            this.diszlexiásAGyermekemIngyenesDiszlexiatesztSzülőknekToolStripMenuItem.Size = new Size(356, 22);
            this.diszlexiásAGyermekemIngyenesDiszlexiatesztSzülőknekToolStripMenuItem.Text = "Diszlexiás a gyermekem? Ingyenes diszlexiateszt szülőknek";
            this.diszlexiásAGyermekemIngyenesDiszlexiatesztSzülőknekToolStripMenuItem.Click += new EventHandler(this.diszlexiásAGyermekemIngyenesDiszlexiatesztSzülőknekToolStripMenuItem_Click);
            // 
            // Form_főablak
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(255, 192, 128);
            this.ClientSize = new Size(988, 456);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form_főablak";
            this.Text = "Dratetec - Rövid vagy hosszú?";
            this.Load += new EventHandler(this.Form_főablak_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
