/*
 * Tests how egy_sor splits a sentence, and drives Form_főablak through its gaps, Ok button and
 * menus without user input. Private fields are read by reflection. Drops are simulated by invoking
 * the protected OnDragDrop. Modal dialogs are answered by a timer that ticks inside their message
 * loop. xUnit makes a new FőablakTests instance per test, so each test gets a freshly shown window
 * that is disposed afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The forms are driven on one thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace rovidhosszu.Tests
{
    public class EgySorTests
    {
        [Theory]
        [InlineData("ló", "kis")]
        [InlineData("kis", "ló")]
        public void Splits_the_sentence_in_sentence_order(string egyik, string másik)
        {
            var s = new egy_sor(egyik, másik, "A kis ló fut.");
            // Indexes 1 and 3 hold the two words and 0, 2 and 4 the text around them. Both
            // argument orders expect the same result, so the words come out in the order they
            // appear in the sentence.
            Assert.Equal(new[] { "A ", "kis", " ", "ló", " fut." }, Enumerable.Range(0, 5).Select(s.mondatrészek));
            Assert.Equal("kis", s.első_szó);
            Assert.Equal("ló", s.második_szó);
        }
    }

    public class FőablakTests : IDisposable
    {
        /// <summary>
        /// The encouragements a wrong answer may show; the right-answer test requires a message
        /// outside this list.
        /// </summary>
        static readonly string[] Biztatások = { "Sajnos, ez nem jó!", "Sajnálom, de ezt nem fogadhatom el!", "Kérlek, próbáld meg újra!",
            "Az az igazság, hogy ez nem jó!", "Hát, ez bizony nem sikerült!", "Gondold át még egyszer, kérlek!" };

        readonly Form_főablak ablak = new Form_főablak();

        public FőablakTests()
        {
            ablak.Show(); // Load: reads felb.srt and shows the first sentence
        }

        public void Dispose()
        {
            ablak.Dispose();
        }

        static T Mező<T>(object o, string név)
        {
            // A misspelled field name makes GetField return null, and GetValue then throws a
            // NullReferenceException.
            return (T)o.GetType().GetField(név, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        Label[] Részek => Mező<Label[]>(ablak, "label_részek");
        Label[] Tárolók => Mező<Label[]>(ablak, "label_tároló");
        /// <summary>
        /// Takes each label's Tag when it is set and its Text otherwise, so the gaps count with
        /// their answer word even while they show empty text.
        /// </summary>
        string Mondat => string.Concat(Részek.Select(l => (string)l.Tag ?? l.Text));
        /// <summary>
        /// Joins only the fixed parts, so sentences can be compared whatever was dropped into the
        /// gaps.
        /// </summary>
        string FixRész => Részek[0].Text + "|" + Részek[2].Text + "|" + Részek[4].Text;

        static ToolStripItem Menü(Form f, string főmenü, string pont)
        {
            return ((ToolStripMenuItem)f.MainMenuStrip.Items[főmenü]).DropDownItems[pont];
        }

        static void Ejt(Label hely, string szó)
        {
            var e = new DragEventArgs(new DataObject(DataFormats.Text, szó), 0, 0, 0, DragDropEffects.All, DragDropEffects.Move);
            // OnDragDrop is protected, so reflection calls it to raise the label's DragDrop
            // handlers as a real drop would, carrying the word as text data.
            typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(hely, new object[] { e });
        }

        /// <summary>Clicks; while the dialog that the click opens runs, a timer hands it to válasz, which closes it.</summary>
        static void Párbeszéddel<T>(Action kattintás, Action<T> válasz) where T : Form
        {
            bool válaszolt = false;
            // ShowDialog blocks kattintás, but its modal loop still delivers this timer's ticks.
            // Stop runs before válasz so the dialog is answered once.
            var t = new Timer { Interval = 200 };
            t.Tick += (s, e) =>
            {
                T d = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (d == null) return;
                t.Stop();
                válaszolt = true;
                válasz(d);
            };
            t.Start();
            kattintás();
            t.Dispose();
            // If the click opened no visible T, kattintás returns without pumping messages, no
            // tick runs, and this fails.
            Assert.True(válaszolt);
        }

        /// <summary>Presses Ok, reads the message of Form_üzenet and presses its Ok.</summary>
        string Ellenőriz(string első, string második)
        {
            Ejt(Részek[1], első);
            Ejt(Részek[3], második);
            string üzenet = null;
            // The main window must hold exactly one Button, its Ok; Single throws otherwise.
            Párbeszéddel<Form_üzenet>(() => ablak.Controls.OfType<Button>().Single().PerformClick(), d =>
            {
                üzenet = d.Controls.OfType<méretező_label>().Single().Text;
                ((Button)d.AcceptButton).PerformClick();
            });
            Assert.True(ablak.Enabled);
            return üzenet;
        }

        [Fact]
        public void Start_shows_a_sentence_of_the_file_with_empty_gaps()
        {
            // Takes every third line from index 2, so each entry in felb.srt is assumed to be
            // three lines long.
            var mondatok = File.ReadAllLines(Path.Combine(Application.StartupPath, "felb.srt")).Where((l, i) => i % 3 == 2);
            Assert.Equal("Dratetec - Rövid vagy hosszú?", ablak.Text);
            Assert.Contains(Mondat, mondatok);
            Assert.Equal("", Részek[1].Text);
            Assert.Equal("", Részek[3].Text);
            // The two label_tároló labels offer exactly the two answer words, in either order.
            Assert.Equal(new[] { Részek[1].Tag, Részek[3].Tag }.OrderBy(x => x), Tárolók.Select(l => (object)l.Text).OrderBy(x => x));
        }

        [Fact]
        public void Dropping_a_word_on_a_gap_puts_it_there()
        {
            string szó = Tárolók[1].Text;
            Ejt(Részek[3], szó);
            Assert.Equal(szó, Részek[3].Text);
            Assert.Equal(szó, Tárolók[1].Text);
        }

        [Fact]
        public void Right_answer_praises_and_gives_a_new_sentence()
        {
            string előtte = Mondat;
            string üzenet = Ellenőriz((string)Részek[1].Tag, (string)Részek[3].Tag);
            Assert.DoesNotContain(üzenet, Biztatások);
            Assert.NotEqual("méretező_label", üzenet);
            Assert.NotEqual(előtte, Mondat);
        }

        [Fact]
        public void Wrong_answer_encourages_and_keeps_the_sentence()
        {
            string előtte = FixRész;
            // The answer words are dropped into the wrong gaps.
            Assert.Contains(Ellenőriz((string)Részek[3].Tag, (string)Részek[1].Tag), Biztatások);
            Assert.Equal(előtte, FixRész);
        }

        [Fact]
        public void New_shows_all_50_sentences_then_starts_a_new_round()
        {
            var látott = new[] { Mondat }.ToList();
            // The first sentence plus 49 clicks give 50 sentences, which must all differ. The 51st
            // click starts a new round in which only the sentence just shown counts as seen.
            for (int i = 1; i < 50; i++)
            {
                Menü(ablak, "fájlToolStripMenuItem", "újToolStripMenuItem").PerformClick();
                látott.Add(Mondat);
            }
            Assert.Equal(50, látott.Distinct().Count());
            Menü(ablak, "fájlToolStripMenuItem", "újToolStripMenuItem").PerformClick();
            Assert.Equal(1, Mező<egy_sor[]>(ablak, "sorok").Count(s => s.volt_már()));
        }

        [Fact]
        public void Exit_ends_the_program()
        {
            // As Main runs it: Kilép must end Application.Run. The timer only ends a run that Kilép left going.
            var főablak = new Form_főablak();
            CloseReason ok = CloseReason.None;
            var vész = new Timer { Interval = 5000 };
            vész.Tick += (s, e) => főablak.Close();
            főablak.FormClosing += (s, e) => ok = e.CloseReason;
            // Kilép is clicked from Shown so that Application.Run is already looping. The 5-second
            // timer closes the window only if Kilép did not, and then the close reason differs
            // from ApplicationExitCall.
            főablak.Shown += (s, e) =>
            {
                vész.Start();
                Menü(főablak, "fájlToolStripMenuItem", "kilépToolStripMenuItem").PerformClick();
            };
            Application.Run(főablak);
            vész.Dispose();
            Assert.Equal(CloseReason.ApplicationExitCall, ok);
        }

        [Fact]
        public void Help_opens_the_help_window_with_its_title()
        {
            Assert.True(File.Exists(Path.Combine(Application.StartupPath, "sugo.mht")));
            string cím = null;
            Párbeszéddel<SudokuApplication.Form_súgó>(() => Menü(ablak, "súgóToolStripMenuItem", "súgóToolStripMenuItem1").PerformClick(), d =>
            {
                cím = d.Text;
                d.Close();
            });
            // The help window's title must be the program name rather than the designer text
            // Form_súgó.
            Assert.Equal("Dratetec Rövid-hosszú", cím);
            Assert.True(ablak.Enabled);
        }

        [Fact]
        public void About_box_shows_the_name_and_closes_on_ok()
        {
            string[] szövegek = null;
            form_névjegy doboz = null;
            Párbeszéddel<form_névjegy>(() => Menü(ablak, "súgóToolStripMenuItem", "névjegyToolStripMenuItem").PerformClick(), d =>
            {
                doboz = d;
                szövegek = d.Controls.OfType<Label>().Select(l => l.Text).ToArray();
                ((Button)d.AcceptButton).PerformClick();
            });
            Assert.Contains("Dratetec Rövid-hosszú", szövegek);
            // After Ok the box is hidden and the main window is enabled again.
            Assert.False(doboz.Visible);
            Assert.True(ablak.Enabled);
        }
    }
}
