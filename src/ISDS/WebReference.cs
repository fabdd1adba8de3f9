namespace ISDS {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public enum tDbType {
        
        FO,
        
        PFO,
        
        PFO_ADVOK,
        
        PFO_DANPOR,
        
        PFO_INSSPR,
        
        PO,
        
        PO_ZAK,
        
        PO_REQ,
        
        OVM,
        
        OVM_NOTAR,
        
        OVM_EXEKUT,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://isds.czechpoint.cz/v20")]
    public enum tFilesArrayDmFileDmFileMetaType {
        
        main,
        
        enclosure,
        
        signature,
        
        meta,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public enum tUserType {
        
        PRIMARY_USER,
        
        ENTRUSTED_USER,
        
        ADMINISTRATOR,
        
        OFFICIAL,
    }

    public struct ISDSDM {
        
        public System.Nullable<bool> AllowSubstDelivery;
        
        public string Annotation;
        
        public string ID;
        
        public string IDRecipient;
        
        public string IDSender;
        
        public int LegalTitleLaw;
        
        public int LegalTitleYear;
        
        public string LegalTitleSect;
        
        public string LegalTitlePar;
        
        public string LegalTitlePoint;
        
        public System.Nullable<bool> PersonalDelivery;
        
        public string Recipient;
        
        public string RecipientAddress;
        
        public string RecipientIdent;
        
        public string RecipientOrgUnit;
        
        public int RecipientOrgUnitNum;
        
        public string RecipientRefNumber;
        
        public string Sender;
        
        public int SenderType;
        
        public string SenderAddress;
        
        public string SenderIdent;
        
        public string SenderOrgUnit;
        
        public int SenderOrgUnitNum;
        
        public string SenderRefNumber;
        
        public string ToHands;
        
        public System.Nullable<bool> AmbiguousRecipient;
    }

    public struct ISDSDeliveredFiles {
        
        public string[] FileDescr;
        
        public string[] MimeType;
        
        public tFilesArrayDmFileDmFileMetaType[] MetaType;
        
        public byte[][] Content;
    }

    public struct ISDSDeliveredMessage {
        
        public ISDSDeliveredFiles DeliveredFiles;
        
        public ISDSMessageEnvelope MessageEnvelope;
    }

    public struct ISDSDeliveryInfo {
        
        public ISDSMessageEnvelope MessageEnvelope;
        
        public ISDSEvent[] Events;
    }

    public struct ISDSEvent {
        
        public System.Nullable<System.DateTime> Time;
        
        public string Descr;
    }

    public struct ISDSHash {
        
        public string Algorithm;
        
        public byte[] Value;
    }

    public struct ISDSMessageEnvelope {
        
        public ISDSDM DM;
        
        public ISDSMessageEnvelopeInfo EnvelopeInfo;
        
        public ISDSHash Hash;
        
        public byte[] QTimestamp;
    }

    public struct ISDSMessageEnvelopeInfo {
        
        public System.Nullable<System.DateTime> AcceptanceTime;
        
        public System.Nullable<System.DateTime> DeliveryTime;
        
        public string MessageStatus;
        
        public int AttachmentSize;
    }

    public struct ISDSMessageInfo {
        
        public int Ordinal;
        
        public ISDSDM DM;
        
        public ISDSMessageEnvelopeInfo EnvelopeInfo;
    }

    public struct ISDSOwnerInfo {
        
        public string adCity;
        
        public string adNumberInMunicipality;
        
        public string adNumberInStreet;
        
        public string adState;
        
        public string adStreet;
        
        public string adZipCode;
        
        public string biCity;
        
        public string biCounty;
        
        public System.Nullable<System.DateTime> biDate;
        
        public string biState;
        
        public string dbID;
        
        public System.Nullable<tDbType> dbType;
        
        public string email;
        
        public string firmName;
        
        public string ic;
        
        public string nationality;
        
        public string pnFirstName;
        
        public string pnLastName;
        
        public string pnLastNameAtBirth;
        
        public string pnMiddleName;
        
        public string telNumber;
        
        public string Identifier;
        
        public string RegistryCode;
        
        public int dbState;
        
        public System.Nullable<bool> dbEffectiveOVM;
        
        public System.Nullable<bool> dbOpenAddressing;
    }

    public enum ISDSServiceType {
        
        Operation,
        
        Info,
        
        Search,
        
        Supplementary,
    }

    public struct ISDSUserInfo {
        
        public string adCity;
        
        public string adNumberInMunicipality;
        
        public string adNumberInStreet;
        
        public string adState;
        
        public string adStreet;
        
        public string adZipCode;
        
        public System.Nullable<System.DateTime> biDate;
        
        public string pnFirstName;
        
        public string pnLastName;
        
        public string pnLastNameAtBirth;
        
        public string pnMiddleName;
        
        public string userID;
        
        public System.Nullable<long> userPrivils;
        
        public System.Nullable<tUserType> userType;
        
        public string ic;
        
        public string firmname;
        
        public string caStreet;
        
        public string caCity;
        
        public string caZipCode;
    }

    public enum LoginType {
        
        Password,
        
        Cert,
        
        HostCert,
    }

    public enum PortalType {
        
        Dev1,
        
        Dev2,
        
        CZebox,
        
        Pilot,
        
        Final,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void CheckDataBoxCompletedEventHandler(object sender, CheckDataBoxCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void CreateMessageCompletedEventHandler(object sender, CreateMessageCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void DummyOperationCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void FindDataBoxCompletedEventHandler(object sender, FindDataBoxCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetDataBoxUsersCompletedEventHandler(object sender, GetDataBoxUsersCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetDeliveryInfoCompletedEventHandler(object sender, GetDeliveryInfoCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetListOfReceivedMessagesCompletedEventHandler(object sender, GetListOfReceivedMessagesCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetListOfSentMessagesCompletedEventHandler(object sender, GetListOfSentMessagesCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetOwnerInfoFromLoginCompletedEventHandler(object sender, GetOwnerInfoFromLoginCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetSignedDeliveryInfoCompletedEventHandler(object sender, GetSignedDeliveryInfoCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void MarkMessageAsDownloadedCompletedEventHandler(object sender, MarkMessageAsDownloadedCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void MessageDownloadCompletedEventHandler(object sender, MessageDownloadCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void MessageEnvelopeDownloadCompletedEventHandler(object sender, MessageEnvelopeDownloadCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void SignedMessageDownloadCompletedEventHandler(object sender, SignedMessageDownloadCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void SignedSentMessageDownloadCompletedEventHandler(object sender, SignedSentMessageDownloadCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void StoreAccessDataDeliveryInfoCompletedEventHandler(object sender, StoreAccessDataDeliveryInfoCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void VerifyMessageCompletedEventHandler(object sender, VerifyMessageCompletedEventArgs e);
}
