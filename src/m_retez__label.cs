using System;
using System.Drawing;
using System.Windows.Forms;

namespace rovidhosszu
{
    /// <summary>
    /// Címke, amely mindig méretezi magát a szöveghez
    /// </summary>
    public class méretező_label:Label
    {
        public méretező_label()
        {
            AutoSize = false;
            TextAlign = ContentAlignment.MiddleCenter;
            Resize += new EventHandler(méretező_label_Resize);
            Text = "méretező_label";
            TextChanged += new EventHandler(méretező_label_TextChanged);
        }

        void méretező_label_TextChanged(object sender, EventArgs e)
        {
            meretez();
        }
        void méretező_label_Resize(object sender, EventArgs e)
        {
            meretez();
        }

        private void meretez()
        {
            // Starts from a 1-point font so the first loop test passes on any label that is not
            // tiny.
            Font f = new Font(Font.FontFamily, 1.0f);
            int i;
            String szoveg = Text;
            // Grows the font one point at a time until the text is 70% of the label height or 80%
            // of its width, so the last font made is already one step too large, and i is one past
            // it. One Graphics measures every step and is released after the loop, like each
            // font that a larger one replaces.
            using (Graphics g = CreateGraphics())
                for (i = 4; ((f.Height < (Height * 0.7)) && (g.MeasureString(szoveg, f).Width < (Width * 0.8))); i++) { f.Dispose(); f = new Font("Times New Roman", i); }
            //végül még egyet vissza kell léptetni:
            i -= 2;
            // Uses the last size that still fitted. The loop re-measures on every resize and text
            // change, so the fit holds as the label changes.
            f.Dispose(); f = new Font("Times New Roman", i); Font = f;
        }
    }
}
