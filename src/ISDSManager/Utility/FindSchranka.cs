/*
 * Searches for data boxes and checks whether a box is reachable through the ISDS web service, and
 * reports results in out strings instead of throwing. Both public methods take the same path: when
 * prihlasit is true they build a new ISDSBox and connect it, using a password login if no
 * certificate name is given and a certificate login otherwise, with the test flag choosing the
 * CZebox or Final portal. When prihlasit is false they reuse ObsluhaSchranky.m_ActiveBox as it is
 * and never call Connect on it. NajdiPozadovanouSchranku sends an ISDSOwnerInfo query to
 * FindDataBox and turns the hits into CSV with FillVysledek. OverDostupnostSchranky turns the
 * numeric CheckDataBox state into a Czech message, and any exception becomes code "-1".
 */
using ISDS;
using System;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace ISDSManager.Utility
{
    internal class FindSchranka
    {
        /// <summary>
        /// Maps a two-digit code to a box type: 1x gives the OVM family, 2x the PO family, 3x the
        /// PFO family and 40 gives FO. The units digit picks the subtype, so "31" gives PFO_ADVOK.
        /// Any code not in the list falls through to FO, so "99" and null also give FO.
        /// </summary>
        private static ISDS.tDbType GetTypByID(string ID)
        {
            if (ID == "10")
            {
                return ISDS.tDbType.OVM;
            }
            if (ID == "11")
            {
                return ISDS.tDbType.OVM_NOTAR;
            }
            if (ID == "12")
            {
                return ISDS.tDbType.OVM_EXEKUT;
            }
            if (ID == "20")
            {
                return ISDS.tDbType.PO;
            }
            if (ID == "21")
            {
                return ISDS.tDbType.PO_ZAK;
            }
            if (ID == "22")
            {
                return ISDS.tDbType.PO_REQ;
            }
            if (ID == "30")
            {
                return ISDS.tDbType.PFO;
            }
            if (ID == "31")
            {
                return ISDS.tDbType.PFO_ADVOK;
            }
            if (ID == "32")
            {
                return ISDS.tDbType.PFO_DANPOR;
            }
            if (ID == "33")
            {
                return ISDS.tDbType.PFO_INSSPR;
            }
            if (ID == "40")
            {
                return ISDS.tDbType.FO;
            }
            return ISDS.tDbType.FO;
        }

        /// <summary>
        /// Returns true whenever FindDataBox answers, even when its status code reports an error,
        /// so callers must check errCode as well. It returns false only when the certificate cannot
        /// be found or an exception occurs, and vysledek then stays empty.
        /// </summary>
        public static bool NajdiPozadovanouSchranku(bool test, string jmeno, string heslo, string certifikat, bool prihlasit, string typ, string fSchrankaID, string fIC, string fLastName, string fFirmaName, string fLastNameBirth, DateTime fBirthDate, string fTyp, out string vysledek, out string errCode, out string errMsg)
        {
            ISDS.tDbType dbType = ISDS.tDbType.PO;
            // An empty fTyp keeps the search without a box type; dbType is only copied into the
            // query when fTyp is non-empty, so the PO default here never reaches the server.
            if (fTyp != "")
            {
                dbType = FindSchranka.GetTypByID(fTyp);
            }
            vysledek = string.Empty;
            ISDS.ISDSBox isDsBox = null;
            bool result;
            try
            {
                if (prihlasit)
                {
                    // A null certificate name means a password login with the two-argument
                    // constructor. Any other value is looked up through CertificateHelper, and if
                    // no certificate is found the method stops before any connection is made.
                    if (certifikat == null)
                    {
                        isDsBox = new ISDS.ISDSBox(jmeno, heslo);
                    }
                    else
                    {
                        X509Certificate x509Certificate = CertificateHelper.SelectX509Certificate(certifikat);
                        if (x509Certificate != null)
                        {
                            if (!test)
                            {
                                isDsBox = new ISDS.ISDSBox(ISDS.LoginType.Cert, ISDS.PortalType.Final, jmeno, heslo, "", x509Certificate);
                            }
                            else
                            {
                                isDsBox = new ISDS.ISDSBox(ISDS.LoginType.Cert, ISDS.PortalType.CZebox, jmeno, heslo, "", x509Certificate);
                            }
                        }
                        else
                        {
                            errCode = "-1";
                            errMsg = "Chyba při přihlášení certifikátem";
                            return false;
                        }
                    }
                }
                else
                {
                    // The shared box is only borrowed here: the finally block below clears the
                    // reference only for boxes this method created.
                    isDsBox = ObsluhaSchranky.m_ActiveBox;
                }
                ISDS.ISDSOwnerInfo iSDSOwnerInfo;
                try
                {
                    if (prihlasit)
                    {
                        // This sets the portal for both login kinds, including password boxes
                        // whose constructor took no portal, so Connect always targets the test or
                        // production portal that the flag asks for.
                        isDsBox.PortalType = (test ? ISDS.PortalType.CZebox : ISDS.PortalType.Final);
                        isDsBox.Connect();
                    }
                    // Unused text fields get empty strings instead of staying null, and only the
                    // caller's ID, firm name, IČ and surnames carry search values.
                    iSDSOwnerInfo = default(ISDS.ISDSOwnerInfo);
                    iSDSOwnerInfo.adCity = "";
                    iSDSOwnerInfo.adNumberInMunicipality = "";
                    iSDSOwnerInfo.adNumberInStreet = "";
                    iSDSOwnerInfo.adState = "";
                    iSDSOwnerInfo.adStreet = "";
                    iSDSOwnerInfo.adZipCode = "";
                    iSDSOwnerInfo.biCity = "";
                    iSDSOwnerInfo.biCounty = "";
                    // Years before 1901 mean no birth date, so DateTime.MinValue (year 1) leaves
                    // biDate null. A null fTyp would throw on the Length check below, and the
                    // outer catch reports that as "-1".
                    if (fBirthDate.Year >= 1901)
                    {
                        iSDSOwnerInfo.biDate = fBirthDate;
                    }
                    else
                    {
                        iSDSOwnerInfo.biDate = null;
                    }
                    iSDSOwnerInfo.biState = "";
                    iSDSOwnerInfo.dbID = fSchrankaID;
                    if (fTyp.Length != 0)
                    {
                        iSDSOwnerInfo.dbType = dbType;
                    }
                    iSDSOwnerInfo.email = "";
                    iSDSOwnerInfo.firmName = fFirmaName;
                    iSDSOwnerInfo.ic = fIC;
                    iSDSOwnerInfo.nationality = "";
                    iSDSOwnerInfo.pnFirstName = "";
                    iSDSOwnerInfo.pnLastName = fLastName;
                    iSDSOwnerInfo.pnLastNameAtBirth = fLastNameBirth;
                    iSDSOwnerInfo.pnMiddleName = "";
                    iSDSOwnerInfo.telNumber = "";
                    // These three values are part of every query, whatever the caller passes.
                    iSDSOwnerInfo.dbEffectiveOVM = false;
                    iSDSOwnerInfo.Identifier = "";
                    iSDSOwnerInfo.RegistryCode = "";
                    iSDSOwnerInfo.dbState = 1;
                    iSDSOwnerInfo.dbOpenAddressing = false;
                    int statusCode;
                    string statusMessage;
                    string statusRefNumber;
                    ISDS.ISDSOwnerInfo[] ds = isDsBox.FindDataBox(iSDSOwnerInfo, out statusCode, out statusMessage, out statusRefNumber);
                    // FindDataBox's status text goes to errMsg while statusRefNumber is not
                    // used; an error status comes without results, which gives just the header.
                    vysledek = FindSchranka.FillVysledek(ds, typ);
                    // errCode is the service status code as decimal text, and errMsg is its
                    // message.
                    errCode = statusCode.ToString();
                    errMsg = statusMessage;
                    result = true;
                }
                finally
                {
                    // Only the local reference is dropped here, and this code never disconnects.
                    if (prihlasit)
                    {
                        isDsBox = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in building, connecting or searching ends up here, including a null
                // shared box or a null result array in FillVysledek. It is reported as code "-1"
                // plus the exception text.
                errCode = "-1";
                errMsg = string.Format("Chyba při připojení:\n{0}", ex.Message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Builds CSV text: a fixed header line, then one line per hit with twelve fields, each
        /// wrapped in double quotes after passing through ObsluhaSchranky.DoubleQuota. No hits give
        /// just the header line. A null dbType prints as an empty field, and a set one prints as
        /// its enum name, such as "PO".
        /// </summary>
        private static string FillVysledek(ISDS.ISDSOwnerInfo[] Results, string typ)
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine("sbID,dbType,ic,pnFirstName,pnLastName,firmName,adCity,adStreet,adNumberInStreet,adNumberInMunicipality,adZipCode,adState");
            foreach (ISDS.ISDSOwnerInfo ds in Results)
            {
                stringBuilder.AppendLine(string.Format("\"{0}\",\"{1}\",\"{2}\",\"{3}\",\"{4}\",\"{5}\",\"{6}\",\"{7}\",\"{8}\",\"{9}\",\"{10}\",\"{11}\"", new object[]
                {
                    ObsluhaSchranky.DoubleQuota(ds.dbID),
                    ObsluhaSchranky.DoubleQuota(ds.dbType.ToString()),
                    ObsluhaSchranky.DoubleQuota(ds.ic),
                    ObsluhaSchranky.DoubleQuota(ds.pnFirstName),
                    ObsluhaSchranky.DoubleQuota(ds.pnLastName),
                    ObsluhaSchranky.DoubleQuota(ds.firmName),
                    ObsluhaSchranky.DoubleQuota(ds.adCity),
                    ObsluhaSchranky.DoubleQuota(ds.adStreet),
                    ObsluhaSchranky.DoubleQuota(ds.adNumberInStreet),
                    ObsluhaSchranky.DoubleQuota(ds.adNumberInMunicipality),
                    ObsluhaSchranky.DoubleQuota(ds.adZipCode),
                    ObsluhaSchranky.DoubleQuota(ds.adState)
                }));
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Uses the same login and connection steps as the search. retCode is the CheckDataBox
        /// state as text, and the method returns true only for a state above zero.
        /// </summary>
        internal static bool OverDostupnostSchranky(bool test, string jmeno, string heslo, string certifikat, bool prihlasit, string fSchrankaID, out string retCode, out string retMsg)
        {
            ISDS.ISDSBox isDsBox = null;
            bool result;
            try
            {
                if (prihlasit)
                {
                    if (certifikat == null)
                    {
                        isDsBox = new ISDS.ISDSBox(jmeno, heslo);
                    }
                    else
                    {
                        X509Certificate x509Certificate = CertificateHelper.SelectX509Certificate(certifikat);
                        if (x509Certificate != null)
                        {
                            if (!test)
                            {
                                isDsBox = new ISDS.ISDSBox(ISDS.LoginType.Cert, ISDS.PortalType.Final, jmeno, heslo, "", x509Certificate);
                            }
                            else
                            {
                                isDsBox = new ISDS.ISDSBox(ISDS.LoginType.Cert, ISDS.PortalType.CZebox, jmeno, heslo, "", x509Certificate);
                            }
                        }
                        else
                        {
                            retCode = "-1";
                            retMsg = "Chyba při přihlášení certifikátem";
                            return false;
                        }
                    }
                }
                else
                {
                    isDsBox = ObsluhaSchranky.m_ActiveBox;
                }
                // The result variable is assigned only in the catch block, because the successful
                // path returns from inside the inner try.
                string statusMessage;
                int state;
                try
                {
                    if (prihlasit)
                    {
                        isDsBox.PortalType = (test ? ISDS.PortalType.CZebox : ISDS.PortalType.Final);
                        isDsBox.Connect();
                    }
                    // The server's own statusMessage is discarded; retMsg comes only from the local
                    // table below.
                    state = isDsBox.CheckDataBox(fSchrankaID, out statusMessage);
                    retCode = state.ToString();
                    // State 0 or below is an error, states 1 to 5 have fixed messages, and
                    // anything higher is "unknown". Because the return value is state > 0, state 4
                    // (permanently closed) gives retCode "4" and true, and so does an unknown
                    // state 7.
                    if (state <= 0)
                    {
                        retMsg = "Došlo k chybě";
                    }
                    else if (state == 1)
                    {
                        retMsg = "DS je dostupná";
                    }
                    else if (state == 2)
                    {
                        retMsg = "DS je dočasně znepřístupněna, může být v později opět zpřístupněna";
                    }
                    else if (state == 3)
                    {
                        retMsg = "DS je dosud neaktivní, existuje méně než 15 dní a dosud se do ní nikdo nepřihlásil";
                    }
                    else if (state == 4)
                    {
                        retMsg = "DS je trvale znepřístupněna, čeká 3 roky na smazání";
                    }
                    else if (state == 5)
                    {
                        retMsg = "DS je smazána (přesto existuje v ISDS)";
                    }
                    else
                    {
                        retMsg = "Neznámý stav schránky";
                    }
                    return state > 0;
                }
                finally
                {
                    // As in the search, only a box built here is released, and the shared active
                    // box stays untouched.
                    if (prihlasit)
                    {
                        isDsBox = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the certificate lookup, Connect or CheckDataBox all become "-1"
                // with the exception message added after a line break.
                retCode = "-1";
                retMsg = string.Format("Chyba při připojení:\n{0}", ex.Message);
                result = false;
            }
            return result;
        }
    }
}
