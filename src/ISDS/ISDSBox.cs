/*
 * Turns each public call into one SOAP request built from the credentials and portal held by the
 * box. GetService creates a new service object for every call, with its address, network
 * credentials and an optional client certificate. Each method then fills a SOAP input type, often
 * by reflection through Copy, and maps the output back into the ISDS types. Status codes and
 * messages come back through out parameters, and Status and Records share that decoding. No
 * connection state is kept between calls, so Connect only checks the login and is not needed
 * before the other calls.
 */
namespace ISDS {
    using System;
    using System.Globalization;
    using System.Reflection;
    using System.Security.Cryptography.X509Certificates;

    /// <summary>
    /// One data box session: the login, the portal and the calls to the ISDS services, mapped between
    /// the ISDS structs in WebReference.cs and the SOAP types. Each call creates the service it needs
    /// with the credentials of this box. When the environment variable ISDS_URL is set, it stands in
    /// for the portal's address.
    /// </summary>
    public class ISDSBox {
        
        /// <summary>
        /// Only LoginType.Cert changes behaviour, switching GetService to the cert hosts or the
        /// cert/ suffix; any other value uses the plain hosts.
        /// </summary>
        private LoginType m_LoginType;
        
        private string m_Login;
        
        private string m_Password;
        
        /// <summary>
        /// May be null; when set, it is attached to every service, whatever the login type.
        /// </summary>
        private X509Certificate m_Certificate;
        
        public PortalType PortalType { get; set; }
        
        /// <summary>
        /// Password login with no certificate, on the mojedatovaschranka hosts that GetService
        /// picks for any portal other than CZebox.
        /// </summary>
        public ISDSBox(string login, string password) : this(LoginType.Password, PortalType.Final, login, password, "", null) {
        }
        
        /// <summary>
        /// dbID is only for a host certificate login, which this class does not make.
        /// </summary>
        public ISDSBox(LoginType loginType, PortalType portalType, string login, string password, string dbID, X509Certificate certificate) {
            this.m_LoginType = loginType;
            this.PortalType = portalType;
            this.m_Login = login;
            this.m_Password = password;
            this.m_Certificate = certificate;
        }
        
        private T GetService<T>(ISDSServiceType serviceType) where T : ISDSService, new() {
            bool cert = this.m_LoginType == LoginType.Cert;
            string url = Environment.GetEnvironmentVariable("ISDS_URL");
            if (string.IsNullOrEmpty(url)) {
                url = this.PortalType == PortalType.CZebox
                    ? (cert ? "https://ws1c.czebox.cz/cert/" : "https://ws1.czebox.cz/")
                    : (cert ? "https://ws1c.mojedatovaschranka.cz/cert/" : "https://ws1.mojedatovaschranka.cz/");
            }
            else if (cert) {
                url += "cert/";
            }
            T service = new T();
            // Operation maps to DS/dz, Info to DS/dx, and any other type, Search included, to
            // DS/df.
            service.Url = url + (serviceType == ISDSServiceType.Operation ? "DS/dz" : serviceType == ISDSServiceType.Info ? "DS/dx" : "DS/df");
            // Name and password are set even for a certificate login.
            service.Credentials = new System.Net.NetworkCredential(this.m_Login, this.m_Password);
            service.PreAuthenticate = true;
            if (this.m_Certificate != null) {
                service.ClientCertificates.Add(this.m_Certificate);
            }
            return service;
        }
        
        /// <summary>
        /// Sends the dummy request, so that a wrong login fails here (HTTP 401).
        /// </summary>
        public void Connect() {
            this.GetService<dmOperationsWebService>(ISDSServiceType.Operation).SendDummyRequest();
        }
        
        public ISDSOwnerInfo[] FindDataBox(ISDSOwnerInfo ownerInfo, out int statusCode, out string statusMessage, out string statusRefNumber) {
            tFindDBInput input = new tFindDBInput();
            // Copy pairs fields by name without their db or dm prefix, so a dbID field and an ID
            // field both match the key "id".
            input.dbOwnerInfo = (tDbOwnerInfo)Copy(ownerInfo, new tDbOwnerInfo());
            tFindDBOuput output = this.GetService<dbSearchWebService>(ISDSServiceType.Search).FindDataBox(input);
            // Read here rather than through Status because the reference number is returned as
            // well; a missing or non-numeric code makes int.Parse throw.
            statusCode = int.Parse(output.dbStatus.dbStatusCode);
            statusMessage = output.dbStatus.dbStatusMessage;
            statusRefNumber = output.dbStatus.dbStatusRefNumber;
            // A null result list becomes an empty array.
            return Array.ConvertAll(output.dbResults ?? new tDbOwnerInfo[0], x => (ISDSOwnerInfo)Copy(x, new ISDSOwnerInfo()));
        }
        
        /// <summary>
        /// Returns the box's state, or 0 when the server gives none.
        /// </summary>
        public int CheckDataBox(string dbID, out string statusMessage) {
            tIdDbInput input = new tIdDbInput();
            input.dbID = dbID;
            tCheckDBOutput output = this.GetService<dbSearchWebService>(ISDSServiceType.Search).CheckDataBox(input);
            statusMessage = output.dbStatus.dbStatusMessage;
            // A null or empty state gives 0; any other non-numeric text makes int.Parse throw.
            return string.IsNullOrEmpty(output.dbState) ? 0 : int.Parse(output.dbState);
        }
        
        public ISDSMessageInfo[] GetListOfReceivedMessages(DateTime fromTime, DateTime toTime, int orgUnitNum, int statusFilter, int offset, int limit, out int statusCode, out string statusMessage) {
            tListOfFReceivedInput input = new tListOfFReceivedInput();
            input.dmFromTime = fromTime;
            input.dmToTime = toTime;
            // The SOAP input keeps these numbers as text.
            input.dmRecipientOrgUnitNum = orgUnitNum.ToString();
            input.dmStatusFilter = statusFilter.ToString();
            input.dmOffset = offset.ToString();
            input.dmLimit = limit.ToString();
            return Records(this.GetService<dmInfoWebService>(ISDSServiceType.Info).GetListOfReceivedMessages(input), out statusCode, out statusMessage);
        }
        
        public ISDSMessageInfo[] GetListOfSentMessages(DateTime fromTime, DateTime toTime, int orgUnitNum, int statusFilter, int offset, int limit, out int statusCode, out string statusMessage) {
            tListOfSentInput input = new tListOfSentInput();
            input.dmFromTime = fromTime;
            input.dmToTime = toTime;
            input.dmSenderOrgUnitNum = orgUnitNum.ToString();
            input.dmStatusFilter = statusFilter.ToString();
            input.dmOffset = offset.ToString();
            input.dmLimit = limit.ToString();
            return Records(this.GetService<dmInfoWebService>(ISDSServiceType.Info).GetListOfSentMessages(input), out statusCode, out statusMessage);
        }
        
        /// <summary>
        /// Each record is copied twice, once into DM and once into EnvelopeInfo, so a record field
        /// whose key matches a field in both targets lands in both. A null record list gives an
        /// empty array, and a non-numeric dmOrdinal throws.
        /// </summary>
        private static ISDSMessageInfo[] Records(tListOfMessOutput output, out int statusCode, out string statusMessage) {
            statusCode = Status(output.dmStatus, out statusMessage);
            return Array.ConvertAll(output.dmRecords ?? new tRecord[0], x => {
                ISDSMessageInfo info = new ISDSMessageInfo();
                info.Ordinal = int.Parse(x.dmOrdinal);
                info.DM = (ISDSDM)Copy(x, new ISDSDM());
                info.EnvelopeInfo = (ISDSMessageEnvelopeInfo)Copy(x, new ISDSMessageEnvelopeInfo());
                return info;
            });
        }
        
        /// <summary>
        /// Downloads a received message with its files; the first file is the main one.
        /// </summary>
        public ISDSDeliveredMessage MessageDownload(string dmID, out int statusCode, out string statusMessage) {
            tIDMessInput input = new tIDMessInput();
            input.dmID = dmID;
            tMessDownOutput output = this.GetService<dmOperationsWebService>(ISDSServiceType.Operation).MessageDownload(input);
            statusCode = Status(output.dmStatus, out statusMessage);
            ISDSDeliveredMessage message = new ISDSDeliveredMessage();
            // When no message comes back, the empty ISDSDeliveredMessage is still returned, so the
            // caller must judge success by statusCode.
            if (output.dmReturnedMessage != null) {
                tFilesArrayDmFile[] files = output.dmReturnedMessage.dmDm.dmFiles ?? new tFilesArrayDmFile[0];
                // The four arrays run in parallel: index i in each describes the same file, in the
                // order the server sent them.
                message.DeliveredFiles.FileDescr = Array.ConvertAll(files, x => x.dmFileDescr);
                message.DeliveredFiles.MimeType = Array.ConvertAll(files, x => x.dmMimeType);
                message.DeliveredFiles.MetaType = Array.ConvertAll(files, x => x.dmFileMetaType);
                message.DeliveredFiles.Content = Array.ConvertAll(files, x => x.dmEncodedContent);
                // The DM part is copied from the inner dmDm, while the envelope info below comes
                // from the returned message itself.
                message.MessageEnvelope.DM = (ISDSDM)Copy(output.dmReturnedMessage.dmDm, new ISDSDM());
                message.MessageEnvelope.EnvelopeInfo = (ISDSMessageEnvelopeInfo)Copy(output.dmReturnedMessage, new ISDSMessageEnvelopeInfo());
            }
            return message;
        }
        
        /// <summary>
        /// Returns the signed file (.zfo) of a sent message.
        /// </summary>
        public byte[] SignedSentMessageDownload(string dmID, out int statusCode, out string statusMessage) {
            tIDMessInput input = new tIDMessInput();
            input.dmID = dmID;
            tSignedMessDownOutput output = this.GetService<dmOperationsWebService>(ISDSServiceType.Operation).SignedSentMessageDownload(input);
            statusCode = Status(output.dmStatus, out statusMessage);
            // Returned as given, without checking statusCode.
            return output.dmSignature;
        }
        
        /// <summary>
        /// Sends the envelope in dm with the files; returns the new message's ID.
        /// </summary>
        public string CreateMessage(ISDSDM dm, bool ovm, ISDSDeliveredFiles files, out int statusCode, out string statusMessage) {
            tMessageCreateInput input = new tMessageCreateInput();
            input.dmEnvelope = (tMessageEnvelopeSub)Copy(dm, new tMessageEnvelopeSub());
            // Set after Copy, so it overrides any value that a matching field of dm brought in.
            input.dmEnvelope.dmOVM = ovm;
            // The length of files.Content sets the file count; FileDescr, MimeType and MetaType
            // need at least as many entries, or the loop throws IndexOutOfRangeException.
            input.dmFiles = new tFilesArrayDmFile[files.Content.Length];
            for (int i = 0; i < input.dmFiles.Length; i++) {
                input.dmFiles[i] = new tFilesArrayDmFile();
                input.dmFiles[i].dmFileDescr = files.FileDescr[i];
                input.dmFiles[i].dmMimeType = files.MimeType[i];
                input.dmFiles[i].dmFileMetaType = files.MetaType[i];
                input.dmFiles[i].dmEncodedContent = files.Content[i];
            }
            tMessageCreateOutput output = this.GetService<dmOperationsWebService>(ISDSServiceType.Operation).CreateMessage(input);
            statusCode = Status(output.dmStatus, out statusMessage);
            return output.dmID;
        }
        
        private static int Status(tStatus status, out string statusMessage) {
            statusMessage = status.dmStatusMessage;
            // A missing or non-numeric code makes int.Parse throw.
            return int.Parse(status.dmStatusCode);
        }
        
        /// <summary>
        /// Copies into to the fields of from whose names match, case aside and without the dm or db
        /// prefix of the SOAP names, converting the numbers that the SOAP types keep as text. Fields
        /// that from leaves null stay as they are. Returns to, which may be a boxed struct.
        /// </summary>
        public static object Copy(object from, object to) {
            // Only public fields take part; properties on either side are ignored.
            foreach (FieldInfo target in to.GetType().GetFields()) {
                // The source fields are searched again for each target field, and the first key
                // match wins.
                FieldInfo source = Array.Find(from.GetType().GetFields(), x => Key(x.Name) == Key(target.Name));
                object value = source == null ? null : source.GetValue(from);
                if (value != null) {
                    Type type = Nullable.GetUnderlyingType(target.FieldType) ?? target.FieldType;
                    // Example: a source string "5" going into an int? target uses the underlying
                    // int, and ChangeType yields 5. A value that cannot be converted throws from
                    // ChangeType.
                    target.SetValue(to, type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type, CultureInfo.InvariantCulture));
                }
            }
            // When to is a boxed struct, SetValue changed the box, so the caller must use this
            // return value rather than the variable it passed in.
            return to;
        }
        
        private static string Key(string name) {
            // The prefix check is case-sensitive: "dmID" gives "id" and "dbState" gives "state",
            // but "DbState" keeps its prefix and gives "dbstate".
            return (name.StartsWith("dm") || name.StartsWith("db") ? name.Substring(2) : name).ToLowerInvariant();
        }
    }
}
