using System;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;

namespace SprzedazWOkresachTS
{
    public static class Program
    {
        /// <summary>
        /// The first argument names the window; each further "name=value" sets that public field
        /// before the window is shown, e.g. RuchTowaru m_nIdTowaru=1 m_dtDataOd=2024-01-01.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(UtworzOkno(args));
        }

        public static Form UtworzOkno(string[] args)
        {
            Form okno;
            switch (args[0])
            {
                case "RuchTowaru":
                    okno = new RuchTowaru();
                    break;
                case "SzczegolyPozycji":
                    okno = new SzczegolyPozycji();
                    break;
                default:
                    throw new ArgumentException("Nieznane okno: " + args[0]);
            }

            for (int i = 1; i < args.Length; i++)
            {
                int nRowna = args[i].IndexOf('=');
                FieldInfo pole = okno.GetType().GetField(args[i].Substring(0, nRowna));
                string strWartosc = args[i].Substring(nRowna + 1);
                // Dates are given as yyyy-MM-dd; int, bool and string convert as they are.
                object wartosc = pole.FieldType == typeof(DateTime)
                    ? DateTime.ParseExact(strWartosc, "yyyy-MM-dd", CultureInfo.InvariantCulture)
                    : Convert.ChangeType(strWartosc, pole.FieldType, CultureInfo.InvariantCulture);
                pole.SetValue(okno, wartosc);
            }
            return okno;
        }
    }
}
