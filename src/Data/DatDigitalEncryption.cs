/*
 * Plain data holder for one digital encryption entry, with a language-dependent default name.
 */
using System;
using System.Windows.Forms;
using CPS;

namespace CPS.Data
{
    public class DatDigitalEncryption
    {
        private int number = 0;
        private string name = "数字密钥 01";
        private UInt16 word = 0;

        public DatDigitalEncryption()
        {
            // Only the exact value "English" picks the English name; anything else keeps the
            // Chinese default, and every new entry starts with the same name whatever its Number.
            if (FormMain.GetLang() == "English")
            {
                name = "Encrypt Seed 01";
            }
            else
            {
                name = "数字密钥 01";
            }
        }

        public int Number
        {
            get { return number; }
            set { number = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public UInt16 Word
        {
            get { return word; }
            set { word = value; }
        }
    }

}
