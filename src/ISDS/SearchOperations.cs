namespace ISDS {
    /// <summary>
    /// The search service (DS/df): finding a data box and checking whether it can receive.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DataBoxSearchBinding", Namespace="http://isds.czechpoint.cz/v20")]
    public class dbSearchWebService : ISDSService {
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("FindDataBoxResponse", Namespace="http://isds.czechpoint.cz/v20")]
        public tFindDBOuput FindDataBox([System.Xml.Serialization.XmlElementAttribute("FindDataBox", Namespace="http://isds.czechpoint.cz/v20")] tFindDBInput FindDataBox1) {
            object[] results = this.Invoke("FindDataBox", new object[] {
                        FindDataBox1});
            return ((tFindDBOuput)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("CheckDataBoxResponse", Namespace="http://isds.czechpoint.cz/v20")]
        public tCheckDBOutput CheckDataBox([System.Xml.Serialization.XmlElementAttribute("CheckDataBox", Namespace="http://isds.czechpoint.cz/v20")] tIdDbInput CheckDataBox1) {
            object[] results = this.Invoke("CheckDataBox", new object[] {
                        CheckDataBox1});
            return ((tCheckDBOutput)(results[0]));
        }
    }

    /// <summary>
    /// The operations service (DS/dz): sending and downloading messages.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Web.Services.WebServiceBindingAttribute(Name="dmOperationsBinding", Namespace="http://isds.czechpoint.cz/v20")]
    public class dmOperationsWebService : ISDSService {
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("CreateMessageResponse", Namespace="http://isds.czechpoint.cz/v20")]
        public tMessageCreateOutput CreateMessage([System.Xml.Serialization.XmlElementAttribute("CreateMessage", Namespace="http://isds.czechpoint.cz/v20")] tMessageCreateInput CreateMessage1) {
            object[] results = this.Invoke("CreateMessage", new object[] {
                        CreateMessage1});
            return ((tMessageCreateOutput)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("MessageDownloadResponse", Namespace="http://isds.czechpoint.cz/v20")]
        public tMessDownOutput MessageDownload([System.Xml.Serialization.XmlElementAttribute("MessageDownload", Namespace="http://isds.czechpoint.cz/v20")] tIDMessInput MessageDownload1) {
            object[] results = this.Invoke("MessageDownload", new object[] {
                        MessageDownload1});
            return ((tMessDownOutput)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SignedSentMessageDownloadResponse", Namespace="http://isds.czechpoint.cz/v20")]
        public tSignedMessDownOutput SignedSentMessageDownload([System.Xml.Serialization.XmlElementAttribute("SignedSentMessageDownload", Namespace="http://isds.czechpoint.cz/v20")] tIDMessInput SignedSentMessageDownload1) {
            object[] results = this.Invoke("SignedSentMessageDownload", new object[] {
                        SignedSentMessageDownload1});
            return ((tSignedMessDownOutput)(results[0]));
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public class tFindDBInput {
        public tDbOwnerInfo dbOwnerInfo;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public class tFindDBOuput {
        [System.Xml.Serialization.XmlArrayItemAttribute("dbOwnerInfo", IsNullable=false)]
        public tDbOwnerInfo[] dbResults;
        public tDbReqStatus dbStatus;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public class tDbOwnerInfo {
        public string dbID;
        public System.Nullable<tDbType> dbType;
        public string ic;
        public string pnFirstName;
        public string pnMiddleName;
        public string pnLastName;
        public string pnLastNameAtBirth;
        public string firmName;
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> biDate;
        public string biCity;
        public string biCounty;
        public string biState;
        public string adCity;
        public string adStreet;
        public string adNumberInStreet;
        public string adNumberInMunicipality;
        public string adZipCode;
        public string adState;
        public string nationality;
        public string email;
        public string telNumber;
        public string identifier;
        public string registryCode;
        public string dbState;
        public System.Nullable<bool> dbEffectiveOVM;
        public System.Nullable<bool> dbOpenAddressing;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public class tDbReqStatus {
        public string dbStatusCode;
        public string dbStatusMessage;
        public string dbStatusRefNumber;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public class tIdDbInput {
        public string dbID;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public class tCheckDBOutput {
        public string dbState;
        public tDbReqStatus dbStatus;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public class tMessageCreateInput {
        public tMessageEnvelopeSub dmEnvelope;
        [System.Xml.Serialization.XmlArrayItemAttribute("dmFile", IsNullable=false)]
        public tFilesArrayDmFile[] dmFiles;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public class tMessageEnvelopeSub {
        public string dmSenderOrgUnit;
        public string dmSenderOrgUnitNum;
        public string dbIDRecipient;
        public string dmRecipientOrgUnit;
        public string dmRecipientOrgUnitNum;
        public string dmToHands;
        public string dmAnnotation;
        public string dmRecipientRefNumber;
        public string dmSenderRefNumber;
        public string dmRecipientIdent;
        public string dmSenderIdent;
        public string dmLegalTitleLaw;
        public string dmLegalTitleYear;
        public string dmLegalTitleSect;
        public string dmLegalTitlePar;
        public string dmLegalTitlePoint;
        public System.Nullable<bool> dmPersonalDelivery;
        public System.Nullable<bool> dmAllowSubstDelivery;
        public System.Nullable<bool> dmOVM;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://isds.czechpoint.cz/v20")]
    public class tFilesArrayDmFile {
        public byte[] dmEncodedContent;
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string dmMimeType;
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public tFilesArrayDmFileDmFileMetaType dmFileMetaType;
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string dmFileDescr;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public class tMessageCreateOutput {
        public string dmID;
        public tStatus dmStatus;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public class tMessDownOutput {
        public tReturnedMessage dmReturnedMessage;
        public tStatus dmStatus;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public class tReturnedMessage {
        public tReturnedMessageDmDm dmDm;
        public System.Nullable<System.DateTime> dmDeliveryTime;
        public System.Nullable<System.DateTime> dmAcceptanceTime;
        public string dmMessageStatus;
        public string dmAttachmentSize;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://isds.czechpoint.cz/v20")]
    public class tReturnedMessageDmDm {
        public string dmID;
        public string dbIDSender;
        public string dmSender;
        public string dmSenderAddress;
        public string dmSenderType;
        public string dmRecipient;
        public string dmRecipientAddress;
        public System.Nullable<bool> dmAmbiguousRecipient;
        public string dmSenderOrgUnit;
        public string dmSenderOrgUnitNum;
        public string dbIDRecipient;
        public string dmRecipientOrgUnit;
        public string dmRecipientOrgUnitNum;
        public string dmToHands;
        public string dmAnnotation;
        public string dmRecipientRefNumber;
        public string dmSenderRefNumber;
        public string dmRecipientIdent;
        public string dmSenderIdent;
        public string dmLegalTitleLaw;
        public string dmLegalTitleYear;
        public string dmLegalTitleSect;
        public string dmLegalTitlePar;
        public string dmLegalTitlePoint;
        public System.Nullable<bool> dmPersonalDelivery;
        public System.Nullable<bool> dmAllowSubstDelivery;
        public System.Nullable<bool> dmOVM;
        [System.Xml.Serialization.XmlArrayItemAttribute("dmFile", IsNullable=false)]
        public tFilesArrayDmFile[] dmFiles;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public class tSignedMessDownOutput {
        public byte[] dmSignature;
        public tStatus dmStatus;
    }
}
