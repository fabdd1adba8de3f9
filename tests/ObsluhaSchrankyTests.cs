/*
 * These tests send, list and download messages through ISDSManager against the server of the ISDS
 * collection. The server keeps every message in memory for the whole run and numbers the messages
 * in order. For that reason the tests look for the rows of the id they got back and never count
 * the rows in a list. xUnit builds a new instance for each test, so each test also gets a new
 * temporary folder for the files it sends and downloads.
 */
using System;
using System.IO;
using Xunit;

[Collection("ISDS")]
public class ObsluhaSchrankyTests
{
    private readonly ISDSManager.ISDSManager isds = new ISDSManager.ISDSManager();

    private readonly string slozka = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

    private bool Odesli(string fileList, out string id, out string kod)
    {
        string zprava;
        // Every send goes from firma01 (box firm001) to box fyz0001, with a subject that holds
        // quotes so that the CSV escaping gets checked. fileList holds one path or several paths
        // joined with ';'.
        return isds.OdesliZpravu(true, "firma01", "Heslo123", null, true, "fyz0001", "Faktura \"12\"", true, 0, "", "", "", 0, "", "", 0, "", "", "", 0, "FA-12", "", false, false, fileList, out id, out kod, out zprava);
    }

    private string Seznam(bool prijate, bool odeslane, string jmeno)
    {
        string vysledek, kod, zprava;
        // The server stamps each message with DateTime.Now when it is sent, so a window of one
        // hour on each side of now catches the messages that this run sends.
        DateTime od = DateTime.Now.AddHours(-1), po = DateTime.Now.AddHours(1);
        Assert.True(prijate && odeslane ? isds.ZjistiPrijateOdeslaneZpravy(true, jmeno, "Heslo123", null, true, od, po, 0, -1, 1, 100, out vysledek, out kod, out zprava)
            : prijate ? isds.ZjistiPrijateZpravy(true, jmeno, "Heslo123", null, true, od, po, 0, -1, 1, 100, out vysledek, out kod, out zprava)
            : isds.ZjistiOdeslaneZpravy(true, jmeno, "Heslo123", null, true, od, po, 0, -1, 1, 100, out vysledek, out kod, out zprava));
        return vysledek;
    }

    [Fact]
    public void LoginServesCallsUntilLogout()
    {
        string vysledek, kod, zprava;
        Assert.True(isds.LoginMailbox(true, "novak01", "Heslo123", null, out kod, out zprava));
        Assert.True(isds.ZjistiPrijateZpravy(true, null, null, null, false, DateTime.MinValue, DateTime.MaxValue, 0, -1, 1, 10, out vysledek, out kod, out zprava));
        Assert.Equal("0", kod);
        Assert.True(isds.LogoutMailbox());
        // After LogoutMailbox, the same call without credentials has no login to use, so it fails
        // with kod "-1".
        Assert.False(isds.ZjistiPrijateZpravy(true, null, null, null, false, DateTime.MinValue, DateTime.MaxValue, 0, -1, 1, 10, out vysledek, out kod, out zprava));
        Assert.Equal("-1", kod);
    }

    [Fact]
    public void SentMessageShowsInEveryList()
    {
        string id, kod;
        File.WriteAllText(Path.Combine(slozka, "a.txt"), "a");
        Assert.True(Odesli(Path.Combine(slozka, "a.txt"), out id, out kod));
        // In the expected row, the subject Faktura "12" appears as "Faktura ""12""" because quotes
        // inside a field are doubled. The final field, "4", is the state that the server gives
        // every new message.
        string radek = "\"" + id + "\",\"firm001\",\"Stavby Novák s.r.o.\",\"fyz0001\",\"Jan Novák\",\"Faktura \"\"12\"\"\",\"FA-12\",\"\",\"4\",";
        Assert.Contains(radek, Seznam(true, false, "novak01"));
        Assert.Contains(radek, Seznam(false, true, "firma01"));
        Assert.Contains(radek, Seznam(true, true, "firma01"));
        // novak01 only received this message, so it must not appear in novak01's sent list.
        Assert.DoesNotContain(radek, Seznam(false, true, "novak01"));
    }

    [Fact]
    public void DownloadsGiveTheFilesSent()
    {
        byte[] obsah = { 0, 1, 2, 255 };
        File.WriteAllBytes(Path.Combine(slozka, "smlouva.pdf"), obsah);
        File.WriteAllText(Path.Combine(slozka, "pozn.txt"), "Poznámka");
        string id, kod, zprava, vysledek, mapovani;
        Assert.True(Odesli(Path.Combine(slozka, "smlouva.pdf") + ";" + Path.Combine(slozka, "pozn.txt"), out id, out kod));

        string cil = Directory.CreateDirectory(Path.Combine(slozka, "stazene")).FullName;
        // The download saves each attachment into cil under its own file name. mapovani pairs each
        // file name with the full path it was saved to.
        Assert.True(isds.StahniZpravu(true, "novak01", "Heslo123", null, true, id, cil, out vysledek, out mapovani, out kod, out zprava));
        Assert.Equal(obsah, File.ReadAllBytes(Path.Combine(cil, "smlouva.pdf")));
        Assert.Equal("Poznámka", File.ReadAllText(Path.Combine(cil, "pozn.txt")));
        Assert.Contains("\"pozn.txt\",\"" + Path.Combine(cil, "pozn.txt") + "\"", mapovani);
        Assert.Contains("\"" + id + "\",\"firm001\"", vysledek);
        // The first download by the recipient moves the message to state 6 on the server, and the
        // returned row shows that state.
        Assert.Contains(",\"6\",", vysledek);

        string zfo = Path.Combine(slozka, "zprava.zfo");
        Assert.True(isds.StahniOdeslanouZpravu(true, "firma01", "Heslo123", null, true, id, zfo, out kod, out zprava));
        // The .zfo file holds the message serialized as XML, so it contains the attachment names.
        Assert.Contains("smlouva.pdf", File.ReadAllText(zfo));
    }

    [Fact]
    public void MissingFileOrMessageFails()
    {
        string id, kod, zprava, vysledek, mapovani;
        // A path that doesn't exist makes the send fail with kod "-1" and an empty id.
        Assert.False(Odesli(Path.Combine(slozka, "chybi.pdf"), out id, out kod));
        Assert.Equal("-1", kod);
        Assert.Equal("", id);
        // The server numbers messages from 1 upward, so id 999999 matches no message in a run and
        // the server answers with status 1219.
        Assert.False(isds.StahniZpravu(true, "novak01", "Heslo123", null, true, "999999", slozka, out vysledek, out mapovani, out kod, out zprava));
        Assert.NotEqual("0", kod);
        // The server matches a sent message by its sender too, and novak01 never sent a message,
        // so this download fails as well.
        Assert.False(isds.StahniOdeslanouZpravu(true, "novak01", "Heslo123", null, true, "999999", Path.Combine(slozka, "x.zfo"), out kod, out zprava));
        Assert.NotEqual("0", kod);
    }
}
