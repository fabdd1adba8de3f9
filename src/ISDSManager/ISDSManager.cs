/*
 * Exposes mailbox operations to COM clients as one stateless facade. Each public method forwards
 * its arguments unchanged to a static method on Utility.FindSchranka or Utility.ObsluhaSchranky,
 * returns that call's bool and hands results back through out strings. The four NajdiSchranku
 * methods all reach the same NajdiPozadovanouSchranku call and differ only in the fixed type
 * string and in which search fields they blank out. LogoutMailbox takes no arguments and this
 * class has no fields, so whatever ties a login to later calls lies in the called Utility code.
 */
using System;
using System.Runtime.InteropServices;

namespace ISDSManager
{
    /// <summary>
    /// AutoDual builds a dual class interface from the public members in declaration order, so
    /// renaming, reordering or changing any signature here changes the interface that early-bound
    /// COM clients rely on.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ISDSManager
    {
        public bool NajdiSchrankuFO(bool test, string jmeno, string heslo, string certifikat, bool prihlasit, string fSchrankaID, string fLastName, string fLastNameBirth, DateTime fBirthDate, out string vysledek, out string errCode, out string errMsg)
        {
            // The FO search fixes the type to "FO", passes "" for the IC and firm name, and fixes
            // the final type argument to "40" instead of taking fTyp from the caller.
            return Utility.FindSchranka.NajdiPozadovanouSchranku(test, jmeno, heslo, certifikat, prihlasit, "FO", fSchrankaID, "", fLastName, "", fLastNameBirth, fBirthDate, "40", out vysledek, out errCode, out errMsg);
        }
        public bool NajdiSchrankuPFO(bool test, string jmeno, string heslo, string certifikat, bool prihlasit, string fSchrankaID, string fIC, string fLastName, string fLastNameBirth, DateTime fBirthDate, string fTyp, out string vysledek, out string errCode, out string errMsg)
        {
            // The PFO search takes both the IC and fTyp from the caller and blanks only the firm
            // name.
            return Utility.FindSchranka.NajdiPozadovanouSchranku(test, jmeno, heslo, certifikat, prihlasit, "PFO", fSchrankaID, fIC, fLastName, "", fLastNameBirth, fBirthDate, fTyp, out vysledek, out errCode, out errMsg);
        }
        public bool NajdiSchrankuPO(bool test, string jmeno, string heslo, string certifikat, bool prihlasit, string fSchrankaID, string fIC, string fLastName, string fFirmaName, string fTyp, out string vysledek, out string errCode, out string errMsg)
        {
            // The PO search has no birth data: it passes "" for the birth surname and
            // DateTime.MinValue for the birth date, while sending both fLastName and fFirmaName.
            return Utility.FindSchranka.NajdiPozadovanouSchranku(test, jmeno, heslo, certifikat, prihlasit, "PO", fSchrankaID, fIC, fLastName, fFirmaName, "", DateTime.MinValue, fTyp, out vysledek, out errCode, out errMsg);
        }
        public bool NajdiSchrankuOVM(bool test, string jmeno, string heslo, string certifikat, bool prihlasit, string fSchrankaID, string fIC, string fFirmaName, string fTyp, out string vysledek, out string errCode, out string errMsg)
        {
            // The OVM search blanks both surnames and uses DateTime.MinValue for the birth date,
            // leaving the ID, IC, firm name and fTyp as search fields.
            return Utility.FindSchranka.NajdiPozadovanouSchranku(test, jmeno, heslo, certifikat, prihlasit, "OVM", fSchrankaID, fIC, "", fFirmaName, "", DateTime.MinValue, fTyp, out vysledek, out errCode, out errMsg);
        }
        public bool DostupnostSchranky(bool test, string jmeno, string heslo, string certifikat, bool prihlasit, string fSchrankaID, out string retCode, out string retMsg)
        {
            // Unlike the searches, this check reports through retCode and retMsg only and returns
            // no result string.
            return Utility.FindSchranka.OverDostupnostSchranky(test, jmeno, heslo, certifikat, prihlasit, fSchrankaID, out retCode, out retMsg);            
        }

        public bool ZjistiPrijateZpravy(bool test, string jmeno, string heslo, string certifikat, bool prihlasit, DateTime fZpravyDatumOd, DateTime fZpravyDatumDo, int fOrgJednotka, int fFilter, int fZaznamOd, int fZaznamLimit, out string vysledek, out string retCode, out string retMsg)
        {
            // The three list methods share one parameter list; the date range, fFilter, fZaznamOd
            // and fZaznamLimit pass through with no checks here.
            return Utility.ObsluhaSchranky.ZjistiPrijateZpravy(test, jmeno, heslo, certifikat, prihlasit, fZpravyDatumOd, fZpravyDatumDo, fOrgJednotka, fFilter, fZaznamOd, fZaznamLimit, out vysledek, out retCode, out retMsg);
        }
        public bool ZjistiOdeslaneZpravy(bool test, string jmeno, string heslo, string certifikat, bool prihlasit, DateTime fZpravyDatumOd, DateTime fZpravyDatumDo, int fOrgJednotka, int fFilter, int fZaznamOd, int fZaznamLimit, out string vysledek, out string retCode, out string retMsg)
        {
            return Utility.ObsluhaSchranky.ZjistiOdeslaneZpravy(test, jmeno, heslo, certifikat, prihlasit, fZpravyDatumOd, fZpravyDatumDo, fOrgJednotka, fFilter, fZaznamOd, fZaznamLimit, out vysledek, out retCode, out retMsg);
        }
        public bool ZjistiPrijateOdeslaneZpravy(bool test, string jmeno, string heslo, string certifikat, bool prihlasit, DateTime fZpravyDatumOd, DateTime fZpravyDatumDo, int fOrgJednotka, int fFilter, int fZaznamOd, int fZaznamLimit, out string vysledek, out string retCode, out string retMsg)
        {
            return Utility.ObsluhaSchranky.ZjistiPrijateOdeslaneZpravy(test, jmeno, heslo, certifikat, prihlasit, fZpravyDatumOd, fZpravyDatumDo, fOrgJednotka, fFilter, fZaznamOd, fZaznamLimit, out vysledek, out retCode, out retMsg);
        }
        public bool StahniZpravu(bool test, string jmeno, string heslo, string certifikat, bool prihlasit, string msgID, string filePath, out string vysledek, out string mappingNames, out string retCode, out string retMsg)
        {
            // Besides the result string, this call returns mappingNames, which the sent-message
            // download below does not.
            return Utility.ObsluhaSchranky.StahniZpravu(test, jmeno, heslo, certifikat, prihlasit, msgID, filePath, out vysledek, out mappingNames, out retCode, out retMsg);
        }
        public bool StahniOdeslanouZpravu(bool test, string jmeno, string heslo, string certifikat, bool prihlasit, string msgID, string fileName, out string retCode, out string retMsg)
        {
            // Takes a fileName where StahniZpravu takes a filePath, and returns only a code and a
            // message.
            return Utility.ObsluhaSchranky.StahniOdeslanouZpravu(test, jmeno, heslo, certifikat, prihlasit, msgID, fileName, out retCode, out retMsg);
        }
                
        public bool OdesliZpravu(bool test, string jmeno, string heslo, string certifikat, bool prihlasit, string schrankaPrijemce, string anotace, bool substDelivery, int legalTitleLaw, string legalTitlePar, string legalTitlePoint, string legalTitleSect, int legalTitleYear, string recipientIdent, string recipientOrgUnit, int recipientOrgUnitNum, string recipientRefNumber, string senderIdent, string senderOrgUnit, int senderOrgUnitNum, string senderRefNumber, string toHands, bool personalDelivery, bool ovm, string fileList, out string sendMessageID, out string retCode, out string retMsg)
        {
            // All arguments are forwarded by position in the same order, so any parameter added
            // here must go into the same place in both lists.
            return Utility.ObsluhaSchranky.OdesliZpravu(test, jmeno, heslo, certifikat, prihlasit, schrankaPrijemce, anotace, substDelivery, legalTitleLaw, legalTitlePar, legalTitlePoint, legalTitleSect, legalTitleYear, recipientIdent, recipientOrgUnit, recipientOrgUnitNum, recipientRefNumber, senderIdent, senderOrgUnit, senderOrgUnitNum, senderRefNumber, toHands, personalDelivery, ovm, fileList, out sendMessageID, out retCode, out retMsg);
        }
        public bool LoginMailbox (bool test, string jmeno, string heslo, string certifikat, out string retCode, out string retMsg)
        {
            // Login takes no prihlasit flag, unlike every other call that accepts credentials.
            return Utility.ObsluhaSchranky.LoginIntoMailBox(test, jmeno, heslo, certifikat, out retCode, out retMsg);
        }
        public bool LogoutMailbox ()
        {
            return Utility.ObsluhaSchranky.LogoutMailbox();
        }
    }
}
