// Stand-in for the accounting system's licensed COM interface (namespace InsERT), which can't
// run here. It holds only the members that the windows call; Wyswietl writes to standard output
// which document the accounting system would open.
using System;

namespace InsERT
{
    public class Subiekt
    {
        public SuDokumentyManager SuDokumentyManager { get; } = new SuDokumentyManager();
    }

    public class SuDokumentyManager
    {
        public object Wczytaj(object Dokument)
        {
            return new SuDokument(Dokument);
        }
    }

    public class SuDokument
    {
        object m_Identyfikator;

        public SuDokument(object Identyfikator)
        {
            m_Identyfikator = Identyfikator;
        }

        public void Wyswietl(bool Modalnie)
        {
            Console.WriteLine("Wyswietl dokument " + m_Identyfikator);
        }
    }
}
