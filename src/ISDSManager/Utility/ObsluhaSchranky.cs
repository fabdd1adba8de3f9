/*
 * Wraps an ISDS data box in static calls that report success as a bool, with a status code and
 * message as strings and any data as CSV text or written files. Each operation first goes through
 * Prihlas. Prihlas either connects a new box, by name and password or by a certificate from the
 * user's store, or hands back the shared m_ActiveBox. m_ActiveBox is set only by LoginIntoMailBox
 * and cleared by LogoutMailbox, so a call with prihlasit = false works on whatever box the last
 * successful login left there. Service status codes are passed out as they come, and any exception
 * becomes "-1" with its message through Chyba. Message lists and envelopes go through
 * FillVysledek, so every listing shares one CSV layout.
 */
using ISDS;
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace ISDSManager.Utility
{
    /// <summary>
    /// All members are static, so the active box is shared by every caller in the process.
    /// </summary>
    internal class ObsluhaSchranky
    {
        /// <summary>
        /// The box that LoginIntoMailBox connected; every call with prihlasit = false uses it.
        /// </summary>
        internal static ISDS.ISDSBox m_ActiveBox;

        /// <summary>
        /// Doubles each quote, for a value written into a quoted CSV field; null gives "".
        /// </summary>
        internal static string DoubleQuota(string value)
        {
            // Example: ab"c becomes ab""c, which a CSV reader reads back as ab"c once the caller
            // wraps it in quotes.
            return value == null ? "" : value.Replace("\"", "\"\"");
        }

        /// <summary>
        /// The login that every call shares. With prihlasit it connects a new box, by name and
        /// password, or by the selected certificate besides them; without it the box is m_ActiveBox.
        /// Returns false, with "-1" and a message, when the certificate is not in the store.
        /// </summary>
        private static bool Prihlas(bool test, string jmeno, string heslo, string certifikat, bool prihlasit, out ISDS.ISDSBox isDsBox, out string retCode, out string retMsg)
        {
            retCode = "0";
            retMsg = "";
            // The active box is assigned first, so the out value is set on every return path,
            // including the early ones.
            isDsBox = ObsluhaSchranky.m_ActiveBox;
            // Without a fresh login the box is returned unchecked; it is null until
            // LoginIntoMailBox succeeds, and using a null box throws inside the caller's try,
            // which Chyba reports as "-1".
            if (!prihlasit)
            {
                return true;
            }
            // The test flag picks the CZebox portal; otherwise the Final portal is used.
            ISDS.PortalType portal = test ? ISDS.PortalType.CZebox : ISDS.PortalType.Final;
            // Only null means "no certificate"; any other string, the empty one included, goes to
            // the certificate lookup.
            if (certifikat == null)
            {
                isDsBox = new ISDS.ISDSBox(jmeno, heslo);
            }
            else
            {
                // Matches the certificate by thumbprint (case ignored), by full subject, or by
                // simple name.
                X509Certificate x509Certificate = CertificateHelper.SelectX509Certificate(certifikat);
                if (x509Certificate == null)
                {
                    retCode = "-1";
                    retMsg = "Chyba při přihlášení certifikátem";
                    return false;
                }
                // A certificate login still passes the name and password along with the
                // certificate.
                isDsBox = new ISDS.ISDSBox(ISDS.LoginType.Cert, portal, jmeno, heslo, "", x509Certificate);
            }
            // Set for both branches, because the name-and-password constructor is given no portal.
            isDsBox.PortalType = portal;
            // A failed connection throws here, and each caller's catch turns the exception into
            // "-1".
            isDsBox.Connect();
            return true;
        }

        /// <summary>
        /// Always returns false, so a catch block can end with return Chyba(...).
        /// </summary>
        private static bool Chyba(Exception ex, out string retCode, out string retMsg)
        {
            retCode = "-1";
            retMsg = string.Format("Chyba při připojení:\n{0}", ex.Message);
            return false;
        }

        public static bool LoginIntoMailBox(bool test, string jmeno, string heslo, string certifikat, out string retCode, out string retMsg)
        {
            try
            {
                ISDS.ISDSBox isDsBox;
                if (!ObsluhaSchranky.Prihlas(test, jmeno, heslo, certifikat, true, out isDsBox, out retCode, out retMsg))
                {
                    return false;
                }
                // The shared box is replaced only after Connect succeeded, so a failed login or a
                // missing certificate leaves the previous box active.
                ObsluhaSchranky.m_ActiveBox = isDsBox;
                return true;
            }
            catch (Exception ex)
            {
                return ObsluhaSchranky.Chyba(ex, out retCode, out retMsg);
            }
        }

        public static bool LogoutMailbox()
        {
            // Only the reference is cleared; after this, calls with prihlasit = false fail until
            // the next login.
            ObsluhaSchranky.m_ActiveBox = null;
            return true;
        }

        public static bool ZjistiPrijateZpravy(bool test, string jmeno, string heslo, string certifikat, bool prihlasit, DateTime fZpravyDatumOd, DateTime fZpravyDatumDo, int fOrgJednotka, int fFilter, int fZaznamOd, int fZaznamLimit, out string vysledek, out string retCode, out string retMsg)
        {
            // Received only.
            return ObsluhaSchranky.ZjistiZpravy(true, false, test, jmeno, heslo, certifikat, prihlasit, fZpravyDatumOd, fZpravyDatumDo, fOrgJednotka, fFilter, fZaznamOd, fZaznamLimit, out vysledek, out retCode, out retMsg);
        }

        public static bool ZjistiOdeslaneZpravy(bool test, string jmeno, string heslo, string certifikat, bool prihlasit, DateTime fZpravyDatumOd, DateTime fZpravyDatumDo, int fOrgJednotka, int fFilter, int fZaznamOd, int fZaznamLimit, out string vysledek, out string retCode, out string retMsg)
        {
            // Sent only.
            return ObsluhaSchranky.ZjistiZpravy(false, true, test, jmeno, heslo, certifikat, prihlasit, fZpravyDatumOd, fZpravyDatumDo, fOrgJednotka, fFilter, fZaznamOd, fZaznamLimit, out vysledek, out retCode, out retMsg);
        }

        public static bool ZjistiPrijateOdeslaneZpravy(bool test, string jmeno, string heslo, string certifikat, bool prihlasit, DateTime fZpravyDatumOd, DateTime fZpravyDatumDo, int fOrgJednotka, int fFilter, int fZaznamOd, int fZaznamLimit, out string vysledek, out string retCode, out string retMsg)
        {
            // Both lists, with the received rows first.
            return ObsluhaSchranky.ZjistiZpravy(true, true, test, jmeno, heslo, certifikat, prihlasit, fZpravyDatumOd, fZpravyDatumDo, fOrgJednotka, fFilter, fZaznamOd, fZaznamLimit, out vysledek, out retCode, out retMsg);
        }

        /// <summary>
        /// Lists the received messages, the sent ones, or the received then the sent, as CSV in
        /// vysledek. The sent list is not asked for when the received one failed.
        /// </summary>
        private static bool ZjistiZpravy(bool prijate, bool odeslane, bool test, string jmeno, string heslo, string certifikat, bool prihlasit, DateTime fZpravyDatumOd, DateTime fZpravyDatumDo, int fOrgJednotka, int fFilter, int fZaznamOd, int fZaznamLimit, out string vysledek, out string retCode, out string retMsg)
        {
            // Stays empty when the login fails or an exception is thrown.
            vysledek = string.Empty;
            try
            {
                ISDS.ISDSBox isDsBox;
                if (!ObsluhaSchranky.Prihlas(test, jmeno, heslo, certifikat, prihlasit, out isDsBox, out retCode, out retMsg))
                {
                    return false;
                }
                // Starting at 0 lets a sent-only call pass the check below, because in that case
                // no received list has set the code.
                int statusCode = 0;
                string statusMessage = "";
                // Starts as an empty array, so Concat still works when the received list is
                // skipped.
                ISDS.ISDSMessageInfo[] zpravy = new ISDS.ISDSMessageInfo[0];
                if (prijate)
                {
                    zpravy = isDsBox.GetListOfReceivedMessages(fZpravyDatumOd, fZpravyDatumDo, fOrgJednotka, fFilter, fZaznamOd, fZaznamLimit, out statusCode, out statusMessage);
                }
                // A non-zero code from the received list skips the sent list, so that code and its
                // message are the ones returned.
                if (odeslane && statusCode == 0)
                {
                    zpravy = zpravy.Concat(isDsBox.GetListOfSentMessages(fZpravyDatumOd, fZpravyDatumDo, fOrgJednotka, fFilter, fZaznamOd, fZaznamLimit, out statusCode, out statusMessage)).ToArray();
                }
                // The CSV is built even when the status is non-zero, so the caller then gets the
                // header and any rows returned before the failure.
                vysledek = ObsluhaSchranky.FillVysledek(zpravy);
                retCode = statusCode.ToString();
                retMsg = statusMessage;
                return statusCode == 0;
            }
            catch (Exception ex)
            {
                return ObsluhaSchranky.Chyba(ex, out retCode, out retMsg);
            }
        }

        /// <summary>
        /// Builds CSV with a fixed header and one fully quoted row per message, in header order.
        /// </summary>
        private static string FillVysledek(ISDS.ISDSMessageInfo[] zpravy)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // Twelve columns, in the same order as the twelve placeholders below.
            stringBuilder.AppendLine("dmID,dbIDSender,dmSender,dbIDRecipient,dmRecipient,dmAnnotation,dmSenderRefNumber,dmRecipientRefNumber,dmMessageStatus,dmDeliveryTime,dmAcceptanceTime,dmAttachmentSize");
            foreach (ISDS.ISDSMessageInfo zprava in zpravy)
            {
                // Every field is wrapped in quotes; the two times use the yyyy-MM-dd HH:mm:ss
                // pattern, and the attachment size is written without passing through DoubleQuota.
                stringBuilder.AppendLine(string.Format("\"{0}\",\"{1}\",\"{2}\",\"{3}\",\"{4}\",\"{5}\",\"{6}\",\"{7}\",\"{8}\",\"{9}\",\"{10}\",\"{11}\"", new object[]
                {
                    ObsluhaSchranky.DoubleQuota(zprava.DM.ID),
                    ObsluhaSchranky.DoubleQuota(zprava.DM.IDSender),
                    ObsluhaSchranky.DoubleQuota(zprava.DM.Sender),
                    ObsluhaSchranky.DoubleQuota(zprava.DM.IDRecipient),
                    ObsluhaSchranky.DoubleQuota(zprava.DM.Recipient),
                    ObsluhaSchranky.DoubleQuota(zprava.DM.Annotation),
                    ObsluhaSchranky.DoubleQuota(zprava.DM.SenderRefNumber),
                    ObsluhaSchranky.DoubleQuota(zprava.DM.RecipientRefNumber),
                    ObsluhaSchranky.DoubleQuota(zprava.EnvelopeInfo.MessageStatus),
                    string.Format("{0:yyyy-MM-dd HH:mm:ss}", zprava.EnvelopeInfo.DeliveryTime),
                    string.Format("{0:yyyy-MM-dd HH:mm:ss}", zprava.EnvelopeInfo.AcceptanceTime),
                    zprava.EnvelopeInfo.AttachmentSize
                }));
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Downloads a received message and writes each attachment into the folder filePath under its
        /// own name, made fit for a file name and numbered when that file is there already.
        /// mappingNames is CSV: each attachment's name in the message and the file written.
        /// </summary>
        public static bool StahniZpravu(bool test, string jmeno, string heslo, string certifikat, bool prihlasit, string msgID, string filePath, out string vysledek, out string mappingNames, out string retCode, out string retMsg)
        {
            vysledek = string.Empty;
            mappingNames = string.Empty;
            try
            {
                ISDS.ISDSBox isDsBox;
                if (!ObsluhaSchranky.Prihlas(test, jmeno, heslo, certifikat, prihlasit, out isDsBox, out retCode, out retMsg))
                {
                    return false;
                }
                int statusCode;
                string statusMessage;
                // Downloads the message by its ID; only a status code of 0 lets the method go on
                // to write files.
                ISDS.ISDSDeliveredMessage zprava = isDsBox.MessageDownload(msgID, out statusCode, out statusMessage);
                retCode = statusCode.ToString();
                retMsg = statusMessage;
                // On a service error no file is written, and the service's code and message are
                // returned.
                if (statusCode != 0)
                {
                    return false;
                }
                ISDS.ISDSDeliveredFiles soubory = zprava.DeliveredFiles;
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.AppendLine("dmFileDescr,fileName");
                // FileDescr is indexed in step with Content, one description per attachment.
                for (int i = 0; i < soubory.Content.Length; i++)
                {
                    // Each character that is not allowed in a file name becomes "_", and a null
                    // description becomes an empty name; for example "a/b.pdf" becomes "a_b.pdf".
                    string nazev = string.Join("_", (soubory.FileDescr[i] ?? "").Split(Path.GetInvalidFileNameChars()));
                    // A name that is empty or made only of dots and spaces, such as "..", becomes
                    // "priloha"; other names keep their own dots and spaces.
                    nazev = nazev.Trim('.', ' ') == "" ? "priloha" : nazev;
                    string soubor = Path.Combine(filePath, nazev);
                    // If doc.pdf exists, the name tried next is doc(1).pdf, then doc(2).pdf, and
                    // so on until a free name is found.
                    for (int n = 1; File.Exists(soubor); n++)
                    {
                        soubor = Path.Combine(filePath, string.Format("{0}({1}){2}", Path.GetFileNameWithoutExtension(nazev), n, Path.GetExtension(nazev)));
                    }
                    // A missing folder throws here, after the earlier attachments have already
                    // been written, and the error goes to Chyba.
                    File.WriteAllBytes(soubor, soubory.Content[i]);
                    // Pairs the description as sent with the full path actually written, so a
                    // caller can map renamed files back.
                    stringBuilder.AppendLine(string.Format("\"{0}\",\"{1}\"", ObsluhaSchranky.DoubleQuota(soubory.FileDescr[i]), ObsluhaSchranky.DoubleQuota(soubor)));
                }
                // Wraps the downloaded envelope as a one-item list, so FillVysledek gives the same
                // CSV layout as the message listings.
                ISDS.ISDSMessageInfo info = new ISDS.ISDSMessageInfo();
                info.DM = zprava.MessageEnvelope.DM;
                info.EnvelopeInfo = zprava.MessageEnvelope.EnvelopeInfo;
                vysledek = ObsluhaSchranky.FillVysledek(new ISDS.ISDSMessageInfo[] { info });
                mappingNames = stringBuilder.ToString();
                return true;
            }
            catch (Exception ex)
            {
                return ObsluhaSchranky.Chyba(ex, out retCode, out retMsg);
            }
        }

        /// <summary>
        /// Writes the signed file of a sent message to fileName.
        /// </summary>
        public static bool StahniOdeslanouZpravu(bool test, string jmeno, string heslo, string certifikat, bool prihlasit, string msgID, string fileName, out string retCode, out string retMsg)
        {
            try
            {
                ISDS.ISDSBox isDsBox;
                if (!ObsluhaSchranky.Prihlas(test, jmeno, heslo, certifikat, prihlasit, out isDsBox, out retCode, out retMsg))
                {
                    return false;
                }
                int statusCode;
                string statusMessage;
                // Downloads the signed form of the sent message as raw bytes.
                byte[] zfo = isDsBox.SignedSentMessageDownload(msgID, out statusCode, out statusMessage);
                retCode = statusCode.ToString();
                retMsg = statusMessage;
                if (statusCode != 0)
                {
                    return false;
                }
                // Written only when the status is 0; an existing file at fileName is overwritten.
                File.WriteAllBytes(fileName, zfo);
                return true;
            }
            catch (Exception ex)
            {
                return ObsluhaSchranky.Chyba(ex, out retCode, out retMsg);
            }
        }

        /// <summary>
        /// Sends a message with the files in fileList (paths separated by ';'). A file's description
        /// is its name and its MIME type follows its extension; the first file is the main one.
        /// </summary>
        public static bool OdesliZpravu(bool test, string jmeno, string heslo, string certifikat, bool prihlasit, string schrankaPrijemce, string anotace, bool substDelivery, int legalTitleLaw, string legalTitlePar, string legalTitlePoint, string legalTitleSect, int legalTitleYear, string recipientIdent, string recipientOrgUnit, int recipientOrgUnitNum, string recipientRefNumber, string senderIdent, string senderOrgUnit, int senderOrgUnitNum, string senderRefNumber, string toHands, bool personalDelivery, bool ovm, string fileList, out string sendMessageID, out string retCode, out string retMsg)
        {
            sendMessageID = string.Empty;
            try
            {
                // Empty entries are dropped; for example "a.pdf;;b.txt;" gives two paths.
                string[] cesty = fileList.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                ISDS.ISDSDeliveredFiles soubory = default(ISDS.ISDSDeliveredFiles);
                // The files are read before the login, so an unreadable path fails with "-1"
                // before any connection is made.
                soubory.Content = Array.ConvertAll(cesty, File.ReadAllBytes);
                soubory.FileDescr = Array.ConvertAll(cesty, Path.GetFileName);
                // The MIME type is looked up from the extension, for example ".pdf" gives
                // application/pdf; an unknown extension maps to application/octet-stream.
                soubory.MimeType = Array.ConvertAll(cesty, System.Web.MimeMapping.GetMimeMapping);
                soubory.MetaType = Array.ConvertAll(cesty, x => ISDS.tFilesArrayDmFileDmFileMetaType.enclosure);
                // The first path becomes the main file and the others stay enclosures; a list with
                // no paths throws here and is reported as "-1".
                soubory.MetaType[0] = ISDS.tFilesArrayDmFileDmFileMetaType.main;
                ISDS.ISDSDM dm = default(ISDS.ISDSDM);
                dm.IDRecipient = schrankaPrijemce;
                dm.Annotation = anotace;
                dm.AllowSubstDelivery = substDelivery;
                dm.LegalTitleLaw = legalTitleLaw;
                dm.LegalTitlePar = legalTitlePar;
                dm.LegalTitlePoint = legalTitlePoint;
                dm.LegalTitleSect = legalTitleSect;
                dm.LegalTitleYear = legalTitleYear;
                dm.RecipientIdent = recipientIdent;
                dm.RecipientOrgUnit = recipientOrgUnit;
                dm.RecipientOrgUnitNum = recipientOrgUnitNum;
                dm.RecipientRefNumber = recipientRefNumber;
                dm.SenderIdent = senderIdent;
                dm.SenderOrgUnit = senderOrgUnit;
                dm.SenderOrgUnitNum = senderOrgUnitNum;
                dm.SenderRefNumber = senderRefNumber;
                dm.ToHands = toHands;
                dm.PersonalDelivery = personalDelivery;
                ISDS.ISDSBox isDsBox;
                // The login comes after the envelope and the files are ready, so nothing is sent
                // from a half-built message.
                if (!ObsluhaSchranky.Prihlas(test, jmeno, heslo, certifikat, prihlasit, out isDsBox, out retCode, out retMsg))
                {
                    return false;
                }
                int statusCode;
                string statusMessage;
                // A null message ID from the service becomes an empty string, so the caller never
                // receives null.
                sendMessageID = isDsBox.CreateMessage(dm, ovm, soubory, out statusCode, out statusMessage) ?? string.Empty;
                retCode = statusCode.ToString();
                retMsg = statusMessage;
                return statusCode == 0;
            }
            catch (Exception ex)
            {
                return ObsluhaSchranky.Chyba(ex, out retCode, out retMsg);
            }
        }
    }
}
