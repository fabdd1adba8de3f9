/*
 * These tests check box searches and box availability through ISDSManager against the server that
 * the ISDS collection fixture starts. Each search comes back as CSV text: a header row beginning
 * "sbID,dbType,ic," and then one quoted row per box found. The tests log in with a password, with
 * a certificate thumbprint plus a password, or through a login kept by LoginMailbox. Any test that
 * opens such a login closes it again, because the collection shares that login.
 */
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using Xunit;

[Collection("ISDS")]
public class FindSchrankaTests
{
    private readonly ISDSManager.ISDSManager isds = new ISDSManager.ISDSManager();

    private string[] PFO(string fTyp)
    {
        string vysledek, kod, zprava;
        // This searches by surname only and leaves every other filter empty, so all boxes with
        // that surname come back.
        Assert.True(isds.NajdiSchrankuPFO(true, "urad01", "Heslo123", null, true, "", "", "Nováková", "", DateTime.MinValue, fTyp, out vysledek, out kod, out zprava));
        return vysledek.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
    }

    [Fact]
    public void SearchReturnsEveryMatchAsCsvRow()
    {
        string[] rows = PFO("");
        Assert.StartsWith("sbID,dbType,ic,", rows[0]);
        // Three rows means the header plus two matching boxes: adv0001 and pfo0001.
        Assert.Equal(3, rows.Length);
        Assert.Contains("\"adv0001\",\"PFO_ADVOK\",\"87654321\",\"Eva\",\"Nováková\",\"\",\"Ostrava\",\"Krátká\",\"3\",\"44\",\"70200\",\"CZ\"", rows);
        Assert.StartsWith("\"pfo0001\",\"PFO\",", rows[2]);
    }

    [Fact]
    public void TypeCodeAndBirthDateNarrowTheSearch()
    {
        // Adding the type code leaves only adv0001. Skip(1) drops the header, and Substring(1, 7)
        // cuts the seven-letter ID out of each row after its opening quote, so "\"adv0001\",..."
        // gives adv0001.
        Assert.Equal(new[] { "adv0001" }, PFO("31").Skip(1).Select(x => x.Substring(1, 7)));
        string vysledek, kod, zprava;
        isds.NajdiSchrankuFO(true, "urad01", "Heslo123", null, true, "", "Novák", "", new DateTime(1900, 1, 1), out vysledek, out kod, out zprava);
        Assert.Contains("\"fyz0001\",\"FO\"", vysledek);
        // A search that finds nothing still returns true. The server's 0002 status arrives as kod
        // "2", with the server's message "Nenalezeno." unchanged.
        Assert.True(isds.NajdiSchrankuFO(true, "urad01", "Heslo123", null, true, "", "Novák", "", new DateTime(1980, 1, 1), out vysledek, out kod, out zprava));
        Assert.Equal("2", kod);
        Assert.Equal("Nenalezeno.", zprava);
        Assert.DoesNotContain("fyz0001", vysledek);
    }

    [Fact]
    public void LoginByPasswordCertificateOrActiveBox()
    {
        string vysledek, kod, zprava;
        // A wrong password makes the call return false with kod "-1".
        Assert.False(isds.NajdiSchrankuOVM(true, "urad01", "spatne", null, true, "", "00012345", "", "", out vysledek, out kod, out zprava));
        Assert.Equal("-1", kod);
        Assert.False(isds.NajdiSchrankuOVM(true, "urad01", "Heslo123", "CN=Nikdo", true, "", "00012345", "", "", out vysledek, out kod, out zprava));
        Assert.Equal("Chyba při přihlášení certifikátem", zprava);

        // The certificate must sit in the CurrentUser My store, because ISDSManager looks it up
        // there by its thumbprint. The finally block removes it again even when an assertion
        // fails.
        X509Certificate2 certifikat = new X509Certificate2(Convert.FromBase64String("MIIBfzCCASWgAwIBAgIUKbilRtOxZrIhDAjSHWPUz8CDrccwCgYIKoZIzj0EAwIwFDESMBAGA1UEAwwJSVNEUyBUZXN0MCAXDTI2MTIxMzE4MTc0OFoYDzIxMjYxMTE5MTgxNzQ4WjAUMRIwEAYDVQQDDAlJU0RTIFRlc3QwWTATBgcqhkjOPQIBBggqhkjOPQMBBwNCAATSMRdG8shy0xnCWUbbvpqisBObq2S9foXrDSH0emqwg9KWKFtGl1dz0C+pL8x9smathTWEUSEqc4ODCs9mejPEo1MwUTAdBgNVHQ4EFgQUFZutI4cEUs5nmwcQY0nv4TNQFKYwHwYDVR0jBBgwFoAUFZutI4cEUs5nmwcQY0nv4TNQFKYwDwYDVR0TAQH/BAUwAwEB/zAKBggqhkjOPQQDAgNIADBFAiEApWuNqoib10KakzlfWXBNmpJ5Hq/NI9/kGyPfA5Djq5oCIH4+944P+TZzr+j9e087c91xjJjxi+v1fMCzuR2MwJya"));
        X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
        store.Open(OpenFlags.ReadWrite);
        store.Add(certifikat);
        try
        {
            // This succeeds because the server checks only the password and ignores the client
            // certificate.
            Assert.True(isds.NajdiSchrankuOVM(true, "urad01", "Heslo123", certifikat.Thumbprint, true, "", "00012345", "", "", out vysledek, out kod, out zprava));
            Assert.Contains("\"urad001\",\"OVM\"", vysledek);
        }
        finally
        {
            store.Remove(certifikat);
            store.Close();
        }

        Assert.True(isds.LoginMailbox(true, "firma01", "Heslo123", null, out kod, out zprava));
        // With null credentials and the flag set to false, the call uses the login that
        // LoginMailbox opened on the line before.
        Assert.True(isds.NajdiSchrankuOVM(true, null, null, null, false, "", "00012345", "", "", out vysledek, out kod, out zprava));
        Assert.Contains("\"urad001\",\"OVM\"", vysledek);
        // Logging out keeps this login from carrying over into later tests in the shared
        // collection.
        isds.LogoutMailbox();
    }

    [Fact]
    public void AvailabilityGivesTheBoxState()
    {
        string kod, zprava;
        Assert.True(isds.DostupnostSchranky(true, "urad01", "Heslo123", null, true, "firm001", out kod, out zprava));
        // kod follows the box state that CheckDataBox returns for the box, here 1 for firm001 and
        // 2 for zavr001. A box the server doesn't know makes the call return false with kod "0".
        Assert.Equal("1", kod);
        Assert.Equal("DS je dostupná", zprava);
        Assert.True(isds.DostupnostSchranky(true, "urad01", "Heslo123", null, true, "zavr001", out kod, out zprava));
        Assert.Equal("2", kod);
        Assert.False(isds.DostupnostSchranky(true, "urad01", "Heslo123", null, true, "nikdo01", out kod, out zprava));
        Assert.Equal("0", kod);
    }
}
