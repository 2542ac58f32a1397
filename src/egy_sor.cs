/*
 * Holds one exercise entry: two words and a sentence that contains both. The sentence is split
 * into five parts: the text before the earlier word, that word, the text between them, the later
 * word, and the rest. Which word counts as first is decided by where it first occurs in the
 * sentence, not by argument order. A flag records whether the entry was already shown, so callers
 * can avoid repeats.
 */
using System;

namespace rovidhosszu
{
    public class egy_sor
    {
        #region változók
    private string egyik;
    private string másik;
    private string mondat;
    /// <summary>
    /// Exactly five slots, each "*" until a split fills them.
    /// </summary>
    private string[] mondattagok = new string[5];
    private bool voltmár = false;
    #endregion
        
    #region konstruktorok
        public egy_sor()
        {
            mondattagok_példányosítása();
        }
        public egy_sor(string egyik_szó, string másik_szó, string a_mondat)
        {
            mondattagok_példányosítása();
            értékadás(egyik_szó, másik_szó, a_mondat);
        }
    #endregion

        #region metódusok

        /// <summary>
        /// Rövidebb alakú eljárás a helytakarékosabb adatfeltöltéshez
        /// </summary>
        /// <param name="egyik_szó"></param>
        /// <param name="másik_szó"></param>
        /// <param name="a_mondat"></param>
        public void értékadás(string egyik_szó, string másik_szó, string a_mondat)
        {
            // All three fields must be set before the split, which reads them through első_szó and
            // második_szó.
            egyik = egyik_szó;
            másik = másik_szó;
            mondat = a_mondat;
            mondat_felbontása();
        }
        private void mondattagok_példányosítása()
        {
            for (int i = 0; i < mondattagok.Length; i++)
            {
                mondattagok[i] = "*";
            }
        }
        
        public string első_szó
        {
            get
            {
                // Both words must occur in the sentence: a missing word gives IndexOf -1, and the
                // split then throws on a negative Substring length.
                if (mondat.IndexOf(egyik) < mondat.IndexOf(másik)) return egyik;
                else return másik;
            }
            set
            {
                throw new Exception("Csak olvasható érték!");
            }

        }

        public string második_szó
        {
            get
            {
                if (mondat.IndexOf(egyik) < mondat.IndexOf(másik)) return másik;
                else return egyik;
            }
            set
            {
                throw new Exception("Csak olvasható érték!");
            }
        }
        public string a_mondat
        {
            get
            {
                return mondat;
            }

            set
            {
                throw new Exception("Csak olvasható érték!");
            }
        }

        /// <summary>
        /// i must be 0 to 4.
        /// </summary>
        public string mondatrészek(int i)
        {
            return mondattagok[i];
        }

        private void mondat_felbontása()
        {
            //betöltjük elsőbe azt ami elsőként jön:
            int első_elénekhossza = mondat.IndexOf(első_szó);
            mondattagok[0] = mondat.Substring(0, első_elénekhossza);
            mondattagok[1] = első_szó;
            //beégetjük az első és a második szó közötti tagot
            int első_utánhossz = mondat.IndexOf(második_szó);
            mondattagok[2] = mondat.Substring(első_elénekhossza + mondattagok[1].Length, első_utánhossz - (első_elénekhossza + mondattagok[1].Length));
            //berakjuk a második szót
            mondattagok[3] = második_szó;

            //most mar csak a vegen kell berakni egy ilyet...
            int hossz = mondattagok[0].Length + mondattagok[1].Length + mondattagok[2].Length + mondattagok[3].Length;
            mondattagok[4] = mondat.Substring(hossz, mondat.Length - hossz);
        }
        public void jelöld_meg_hogy_ez_már_volt()
        {
            voltmár = true;
        }
        public bool volt_már()
        {
            return voltmár;
        }
        public void jelöld_meg_hogy_ez_még_nem_volt()
        {
            voltmár = false;
        }
        #endregion
    }
    
}
