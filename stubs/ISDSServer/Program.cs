// Stand-in ISDS server, for runs and tests on a machine that can't reach the real one. It answers the
// SOAP operations that ISDSManager calls over plain HTTP, from a directory file of boxes, and keeps
// the messages in memory while it runs. It checks no TLS client certificate, and the .zfo file it
// returns is the message as XML, not signed.
// Usage: ISDSServer.exe http://127.0.0.1:8090/ stubs/boxes.txt
using ISDS;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace ISDSServer
{
    public class Program
    {
        private const string Ns = "http://isds.czechpoint.cz/v20";

        private static readonly List<tDbOwnerInfo> boxes = new List<tDbOwnerInfo>();

        // login -> password, dbID
        private static readonly Dictionary<string, string[]> logins = new Dictionary<string, string[]>();

        private static readonly List<tReturnedMessage> messages = new List<tReturnedMessage>();

        public static void Main(string[] args)
        {
            Start(args[0], args[1]);
            Console.WriteLine("ISDS stand-in server at {0}", args[0]);
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }

        /// <summary>
        /// Reads the directory file and serves prefix on a background thread.
        /// </summary>
        public static void Start(string prefix, string boxesFile)
        {
            string[] lines = File.ReadAllLines(boxesFile).Where(x => x.Trim() != "").ToArray();
            string[] header = lines[0].Split(';');
            foreach (string line in lines.Skip(1))
            {
                string[] values = line.Split(';');
                tDbOwnerInfo box = new tDbOwnerInfo();
                for (int i = 2; i < header.Length; i++)
                {
                    FieldInfo field = typeof(tDbOwnerInfo).GetField(header[i]);
                    Type type = Nullable.GetUnderlyingType(field.FieldType) ?? field.FieldType;
                    field.SetValue(box, values[i] == "" ? null : type.IsEnum ? Enum.Parse(type, values[i]) : Convert.ChangeType(values[i], type, CultureInfo.InvariantCulture));
                }
                boxes.Add(box);
                if (values[0] != "")
                {
                    logins[values[0]] = new string[] { values[1], box.dbID };
                }
            }
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            System.Threading.Thread thread = new System.Threading.Thread(() => { while (true) Serve(listener.GetContext()); });
            thread.IsBackground = true;
            thread.Start();
        }

        private static void Serve(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            try
            {
                string[] login = null;
                string auth = context.Request.Headers["Authorization"] ?? "";
                if (auth.StartsWith("Basic "))
                {
                    string[] pair = Encoding.UTF8.GetString(Convert.FromBase64String(auth.Substring(6))).Split(new char[] { ':' }, 2);
                    if (logins.TryGetValue(pair[0], out login) && login[0] != pair[1])
                    {
                        login = null;
                    }
                }
                if (login == null)
                {
                    response.StatusCode = 401;
                    response.AddHeader("WWW-Authenticate", "Basic realm=\"ISDS\"");
                    return;
                }
                XmlDocument request = new XmlDocument();
                request.Load(context.Request.InputStream);
                XmlElement body = (XmlElement)request.SelectSingleNode("//*[local-name()='Body']/*");
                if (body.LocalName == "DummyOperation")
                {
                    return;
                }
                MethodInfo operation = typeof(Program).GetMethod(body.LocalName, BindingFlags.Static | BindingFlags.NonPublic);
                object input = new XmlSerializer(operation.GetParameters()[0].ParameterType, new XmlRootAttribute(body.LocalName) { Namespace = Ns }).Deserialize(new XmlNodeReader(body));
                object output = operation.Invoke(null, new object[] { input, login[1] });
                response.ContentType = "text/xml; charset=utf-8";
                using (XmlWriter writer = XmlWriter.Create(response.OutputStream))
                {
                    writer.WriteStartElement("soap", "Envelope", "http://schemas.xmlsoap.org/soap/envelope/");
                    writer.WriteStartElement("soap", "Body", "http://schemas.xmlsoap.org/soap/envelope/");
                    new XmlSerializer(operation.ReturnType, new XmlRootAttribute(body.LocalName + "Response") { Namespace = Ns }).Serialize(writer, output);
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                response.StatusCode = 500;
            }
            finally
            {
                response.Close();
            }
        }

        private static tStatus Status(string code, string message)
        {
            tStatus status = new tStatus();
            status.dmStatusCode = code;
            status.dmStatusMessage = message;
            return status;
        }

        private static tDbReqStatus DbStatus(string code, string message)
        {
            tDbReqStatus status = new tDbReqStatus();
            status.dbStatusCode = code;
            status.dbStatusMessage = message;
            return status;
        }

        private static string Name(tDbOwnerInfo box)
        {
            return string.IsNullOrEmpty(box.firmName) ? box.pnFirstName + " " + box.pnLastName : box.firmName;
        }

        // The boxes whose fields equal every field that the query fills; names are compared without case.
        private static tFindDBOuput FindDataBox(tFindDBInput input, string me)
        {
            tFindDBOuput output = new tFindDBOuput();
            output.dbResults = boxes.Where(box => typeof(tDbOwnerInfo).GetFields().All(field =>
            {
                object wanted = field.GetValue(input.dbOwnerInfo);
                return wanted == null || "".Equals(wanted) || false.Equals(wanted) || field.Name == "dbEffectiveOVM" || field.Name == "dbOpenAddressing"
                    || (wanted is string ? string.Equals((string)wanted, (string)field.GetValue(box), StringComparison.OrdinalIgnoreCase) : wanted.Equals(field.GetValue(box)));
            })).ToArray();
            output.dbStatus = output.dbResults.Length > 0 ? DbStatus("0000", "Provedeno úspěšně.") : DbStatus("0002", "Nenalezeno.");
            // An error status comes without a result array.
            output.dbResults = output.dbResults.Length > 0 ? output.dbResults : null;
            return output;
        }

        private static tCheckDBOutput CheckDataBox(tIdDbInput input, string me)
        {
            tCheckDBOutput output = new tCheckDBOutput();
            tDbOwnerInfo box = boxes.FirstOrDefault(x => x.dbID == input.dbID);
            output.dbState = box == null ? null : box.dbState;
            output.dbStatus = box == null ? DbStatus("0002", "Schránka nenalezena.") : DbStatus("0000", "Provedeno úspěšně.");
            return output;
        }

        private static tMessageCreateOutput CreateMessage(tMessageCreateInput input, string me)
        {
            tMessageCreateOutput output = new tMessageCreateOutput();
            tDbOwnerInfo recipient = boxes.FirstOrDefault(x => x.dbID == input.dmEnvelope.dbIDRecipient);
            if (recipient == null)
            {
                output.dmStatus = Status("1214", "Adresát neexistuje.");
                return output;
            }
            tReturnedMessage message = new tReturnedMessage();
            message.dmDm = (tReturnedMessageDmDm)ISDSBox.Copy(input.dmEnvelope, new tReturnedMessageDmDm());
            message.dmDm.dmFiles = input.dmFiles;
            message.dmDm.dmID = (messages.Count + 1).ToString();
            message.dmDm.dbIDSender = me;
            message.dmDm.dmSender = Name(boxes.First(x => x.dbID == me));
            message.dmDm.dmRecipient = Name(recipient);
            message.dmDeliveryTime = DateTime.Now;
            // Each new message starts in state 4 (delivered to the box), with its delivery time
            // set at sending. The public ISDS service instead gives a message state 1 first and
            // moves it on later.
            message.dmMessageStatus = "4";
            message.dmAttachmentSize = ((input.dmFiles.Sum(x => x.dmEncodedContent.Length) + 1023) / 1024).ToString();
            messages.Add(message);
            output.dmID = message.dmDm.dmID;
            output.dmStatus = Status("0000", "Provedeno úspěšně.");
            return output;
        }

        private static tListOfMessOutput GetListOfReceivedMessages(tListOfFReceivedInput input, string me)
        {
            return List(messages.Where(x => x.dmDm.dbIDRecipient == me && (input.dmRecipientOrgUnitNum == "0" || x.dmDm.dmRecipientOrgUnitNum == input.dmRecipientOrgUnitNum)), input.dmFromTime, input.dmToTime, input.dmStatusFilter, input.dmOffset, input.dmLimit);
        }

        private static tListOfMessOutput GetListOfSentMessages(tListOfSentInput input, string me)
        {
            return List(messages.Where(x => x.dmDm.dbIDSender == me && (input.dmSenderOrgUnitNum == "0" || x.dmDm.dmSenderOrgUnitNum == input.dmSenderOrgUnitNum)), input.dmFromTime, input.dmToTime, input.dmStatusFilter, input.dmOffset, input.dmLimit);
        }

        // Filters by delivery time and state (-1 all, else the bit 2^state), then takes limit records from offset (from 1).
        private static tListOfMessOutput List(IEnumerable<tReturnedMessage> found, DateTime? from, DateTime? to, string statusFilter, string offset, string limit)
        {
            int filter = int.Parse(statusFilter);
            tListOfMessOutput output = new tListOfMessOutput();
            output.dmRecords = found.Where(x => (from == null || x.dmDeliveryTime >= from) && (to == null || x.dmDeliveryTime <= to) && (filter == -1 || (filter & (1 << int.Parse(x.dmMessageStatus))) != 0))
                .Skip(int.Parse(offset) - 1).Take(int.Parse(limit)).Select((x, i) =>
                {
                    tRecord record = (tRecord)ISDSBox.Copy(x, ISDSBox.Copy(x.dmDm, new tRecord()));
                    record.dmOrdinal = (int.Parse(offset) + i).ToString();
                    return record;
                }).ToArray();
            output.dmStatus = Status("0000", "Provedeno úspěšně.");
            return output;
        }

        private static tMessDownOutput MessageDownload(tIDMessInput input, string me)
        {
            tMessDownOutput output = new tMessDownOutput();
            output.dmReturnedMessage = messages.FirstOrDefault(x => x.dmDm.dmID == input.dmID && x.dmDm.dbIDRecipient == me);
            if (output.dmReturnedMessage == null)
            {
                output.dmStatus = Status("1219", "Zpráva neexistuje.");
                return output;
            }
            if (int.Parse(output.dmReturnedMessage.dmMessageStatus) < 6)
            {
                output.dmReturnedMessage.dmMessageStatus = "6";
                output.dmReturnedMessage.dmAcceptanceTime = DateTime.Now;
            }
            output.dmStatus = Status("0000", "Provedeno úspěšně.");
            return output;
        }

        private static tSignedMessDownOutput SignedSentMessageDownload(tIDMessInput input, string me)
        {
            tSignedMessDownOutput output = new tSignedMessDownOutput();
            tReturnedMessage message = messages.FirstOrDefault(x => x.dmDm.dmID == input.dmID && x.dmDm.dbIDSender == me);
            if (message == null)
            {
                output.dmStatus = Status("1219", "Zpráva neexistuje.");
                return output;
            }
            MemoryStream stream = new MemoryStream();
            new XmlSerializer(typeof(tReturnedMessage), new XmlRootAttribute("dmReturnedMessage") { Namespace = Ns }).Serialize(stream, message);
            output.dmSignature = stream.ToArray();
            output.dmStatus = Status("0000", "Provedeno úspěšně.");
            return output;
        }
    }
}
