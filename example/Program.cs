// Calls ISDSManager as a COM caller would. Run it against the stand-in server (README).
using System;
using System.IO;

class Program
{
    static void Main(string[] args)
    {
        ISDSManager.ISDSManager isds = new ISDSManager.ISDSManager();
        string vysledek, kod, zprava, idZpravy;
        // Logs in to the test portal by name and password; the null fourth argument leaves out a
        // certificate.
        bool ok = isds.LoginMailbox(true, "urad01", "Heslo123", null, out kod, out zprava);
        Console.WriteLine("LoginMailbox: {0} {1} {2}", ok, kod, zprava);
        // Null credentials with false in fifth place follow the ObsluhaSchranky argument order,
        // where prihlasit = false reuses the box connected by the login above.
        ok = isds.NajdiSchrankuPO(true, null, null, null, false, "", "12345678", "", "", "20", out vysledek, out kod, out zprava);
        Console.WriteLine("NajdiSchrankuPO: {0} {1} {2}\n{3}", ok, kod, zprava, vysledek);
        // ObsluhaSchranky.OdesliZpravu splits its file list on ';', so this single path is sent
        // alone as the main file.
        string soubor = Path.Combine(Path.GetTempPath(), "priloha.txt");
        File.WriteAllText(soubor, "Dobrý den, posíláme přílohu.");
        ok = isds.OdesliZpravu(true, null, null, null, false, "firm001", "Zkušební zpráva", true, 0, "", "", "", 0, "", "", 0, "", "", "", 0, "", "", false, true, soubor, out idZpravy, out kod, out zprava);
        Console.WriteLine("OdesliZpravu: {0} {1} {2} dmID={3}", ok, kod, zprava, idZpravy);
        // The window runs from the start of yesterday to this time tomorrow; 0, -1, 1 and 100 fill
        // fOrgJednotka, fFilter, fZaznamOd and fZaznamLimit.
        ok = isds.ZjistiOdeslaneZpravy(true, null, null, null, false, DateTime.Today.AddDays(-1), DateTime.Now.AddDays(1), 0, -1, 1, 100, out vysledek, out kod, out zprava);
        Console.WriteLine("ZjistiOdeslaneZpravy: {0} {1} {2}\n{3}", ok, kod, zprava, vysledek);
        Console.WriteLine("LogoutMailbox: {0}", isds.LogoutMailbox());
    }
}
