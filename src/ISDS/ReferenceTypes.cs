namespace ISDS {
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public class tListOfFReceivedInput {
        public System.Nullable<System.DateTime> dmFromTime;
        public System.Nullable<System.DateTime> dmToTime;
        public string dmRecipientOrgUnitNum;
        public string dmStatusFilter;
        public string dmOffset;
        public string dmLimit;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public class tListOfSentInput {
        public System.Nullable<System.DateTime> dmFromTime;
        public System.Nullable<System.DateTime> dmToTime;
        public string dmSenderOrgUnitNum;
        public string dmStatusFilter;
        public string dmOffset;
        public string dmLimit;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public class tListOfMessOutput {
        [System.Xml.Serialization.XmlArrayItemAttribute("dmRecord", IsNullable=false)]
        public tRecord[] dmRecords;
        public tStatus dmStatus;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public class tRecord {
        public string dmOrdinal;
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
        public string dmMessageStatus;
        public string dmAttachmentSize;
        public System.Nullable<System.DateTime> dmDeliveryTime;
        public System.Nullable<System.DateTime> dmAcceptanceTime;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public class tStatus {
        public string dmStatusCode;
        public string dmStatusMessage;
        public string dmStatusRefNumber;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public class tMarkMessOutput {
        public tStatus dmStatus;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public class tMessageVerifyOutput {
        public tStatus dmStatus;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public class tMessEnvelDownOutput {
        public tStatus dmStatus;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public class tDeliveryMessageOutput {
        public tStatus dmStatus;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public class tSignDelivMessOutput {
        public tStatus dmStatus;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public partial class VerifyMessageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal VerifyMessageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public tMessageVerifyOutput Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((tMessageVerifyOutput)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public partial class MessageEnvelopeDownloadCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal MessageEnvelopeDownloadCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public tMessEnvelDownOutput Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((tMessEnvelDownOutput)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public partial class MarkMessageAsDownloadedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal MarkMessageAsDownloadedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public tMarkMessOutput Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((tMarkMessOutput)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public partial class GetDeliveryInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetDeliveryInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public tDeliveryMessageOutput Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((tDeliveryMessageOutput)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public partial class GetSignedDeliveryInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetSignedDeliveryInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public tSignDelivMessOutput Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((tSignDelivMessOutput)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public partial class GetListOfSentMessagesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetListOfSentMessagesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public tListOfMessOutput Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((tListOfMessOutput)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public partial class GetListOfReceivedMessagesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetListOfReceivedMessagesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public tListOfMessOutput Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((tListOfMessOutput)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public partial class CheckDataBoxCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal CheckDataBoxCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public partial class CreateMessageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal CreateMessageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public partial class FindDataBoxCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal FindDataBoxCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public partial class GetDataBoxUsersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GetDataBoxUsersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public partial class GetOwnerInfoFromLoginCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GetOwnerInfoFromLoginCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public partial class MessageDownloadCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal MessageDownloadCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public partial class SignedMessageDownloadCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal SignedMessageDownloadCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public partial class SignedSentMessageDownloadCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal SignedSentMessageDownloadCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public partial class StoreAccessDataDeliveryInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal StoreAccessDataDeliveryInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
}
