namespace ISDS {
    public class ISDSService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        #region "Patch for .NET 4.5 and TLS 1.2" 
        private string DummySoapRequest = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n" +
            "    <soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n" +
            "  <soap:Body>\r\n" +
            "    <DummyOperation xmlns=\"http://isds.czechpoint.cz\">      \r\n" +
            "    </DummyOperation>\r\n" +
            "  </soap:Body>\r\n" +
            "</soap:Envelope>";

        public void SendDummyRequest() {
            System.Net.WebRequest request = GetWebRequest(new System.Uri(this.Url));
            request.Headers.Add("SOAPAction", "");
            request.ContentType = "text/xml;charset=\"utf-8\"";
            request.Method = "POST";
            using (System.IO.Stream stream = request.GetRequestStream()) {
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(stream)) {
                    sw.Write(DummySoapRequest);
                }
            }
            
            request.GetResponse().Close();
        }
        #endregion
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="dmInfoBinding", Namespace="http://isds.czechpoint.cz/v20")]
    public class dmInfoWebService : ISDSService {
        
        private System.Threading.SendOrPostCallback VerifyMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback MessageEnvelopeDownloadOperationCompleted;
        
        private System.Threading.SendOrPostCallback MarkMessageAsDownloadedOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDeliveryInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSignedDeliveryInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListOfSentMessagesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListOfReceivedMessagesOperationCompleted;
        
        /// <remarks/>
        public dmInfoWebService() {
            this.Url = "https://www.czebox.cz/DS/dx";
        }
        
        /// <remarks/>
        public event VerifyMessageCompletedEventHandler VerifyMessageCompleted;
        
        /// <remarks/>
        public event MessageEnvelopeDownloadCompletedEventHandler MessageEnvelopeDownloadCompleted;
        
        /// <remarks/>
        public event MarkMessageAsDownloadedCompletedEventHandler MarkMessageAsDownloadedCompleted;
        
        /// <remarks/>
        public event GetDeliveryInfoCompletedEventHandler GetDeliveryInfoCompleted;
        
        /// <remarks/>
        public event GetSignedDeliveryInfoCompletedEventHandler GetSignedDeliveryInfoCompleted;
        
        /// <remarks/>
        public event GetListOfSentMessagesCompletedEventHandler GetListOfSentMessagesCompleted;
        
        /// <remarks/>
        public event GetListOfReceivedMessagesCompletedEventHandler GetListOfReceivedMessagesCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("VerifyMessageResponse", Namespace="http://isds.czechpoint.cz/v20")]
        public tMessageVerifyOutput VerifyMessage([System.Xml.Serialization.XmlElementAttribute("VerifyMessage", Namespace="http://isds.czechpoint.cz/v20")] tIDMessInput VerifyMessage1) {
            object[] results = this.Invoke("VerifyMessage", new object[] {
                        VerifyMessage1});
            return ((tMessageVerifyOutput)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginVerifyMessage(tIDMessInput VerifyMessage1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("VerifyMessage", new object[] {
                        VerifyMessage1}, callback, asyncState);
        }
        
        /// <remarks/>
        public tMessageVerifyOutput EndVerifyMessage(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((tMessageVerifyOutput)(results[0]));
        }
        
        /// <remarks/>
        public void VerifyMessageAsync(tIDMessInput VerifyMessage1) {
            this.VerifyMessageAsync(VerifyMessage1, null);
        }
        
        /// <remarks/>
        public void VerifyMessageAsync(tIDMessInput VerifyMessage1, object userState) {
            if ((this.VerifyMessageOperationCompleted == null)) {
                this.VerifyMessageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnVerifyMessageOperationCompleted);
            }
            this.InvokeAsync("VerifyMessage", new object[] {
                        VerifyMessage1}, this.VerifyMessageOperationCompleted, userState);
        }
        
        private void OnVerifyMessageOperationCompleted(object arg) {
            if ((this.VerifyMessageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.VerifyMessageCompleted(this, new VerifyMessageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("MessageEnvelopeDownloadResponse", Namespace="http://isds.czechpoint.cz/v20")]
        public tMessEnvelDownOutput MessageEnvelopeDownload([System.Xml.Serialization.XmlElementAttribute("MessageEnvelopeDownload", Namespace="http://isds.czechpoint.cz/v20")] tIDMessInput MessageEnvelopeDownload1) {
            object[] results = this.Invoke("MessageEnvelopeDownload", new object[] {
                        MessageEnvelopeDownload1});
            return ((tMessEnvelDownOutput)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginMessageEnvelopeDownload(tIDMessInput MessageEnvelopeDownload1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MessageEnvelopeDownload", new object[] {
                        MessageEnvelopeDownload1}, callback, asyncState);
        }
        
        /// <remarks/>
        public tMessEnvelDownOutput EndMessageEnvelopeDownload(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((tMessEnvelDownOutput)(results[0]));
        }
        
        /// <remarks/>
        public void MessageEnvelopeDownloadAsync(tIDMessInput MessageEnvelopeDownload1) {
            this.MessageEnvelopeDownloadAsync(MessageEnvelopeDownload1, null);
        }
        
        /// <remarks/>
        public void MessageEnvelopeDownloadAsync(tIDMessInput MessageEnvelopeDownload1, object userState) {
            if ((this.MessageEnvelopeDownloadOperationCompleted == null)) {
                this.MessageEnvelopeDownloadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMessageEnvelopeDownloadOperationCompleted);
            }
            this.InvokeAsync("MessageEnvelopeDownload", new object[] {
                        MessageEnvelopeDownload1}, this.MessageEnvelopeDownloadOperationCompleted, userState);
        }
        
        private void OnMessageEnvelopeDownloadOperationCompleted(object arg) {
            if ((this.MessageEnvelopeDownloadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MessageEnvelopeDownloadCompleted(this, new MessageEnvelopeDownloadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("MarkMessageAsDownloadedResponse", Namespace="http://isds.czechpoint.cz/v20")]
        public tMarkMessOutput MarkMessageAsDownloaded([System.Xml.Serialization.XmlElementAttribute("MarkMessageAsDownloaded", Namespace="http://isds.czechpoint.cz/v20")] tIDMessInput MarkMessageAsDownloaded1) {
            object[] results = this.Invoke("MarkMessageAsDownloaded", new object[] {
                        MarkMessageAsDownloaded1});
            return ((tMarkMessOutput)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginMarkMessageAsDownloaded(tIDMessInput MarkMessageAsDownloaded1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MarkMessageAsDownloaded", new object[] {
                        MarkMessageAsDownloaded1}, callback, asyncState);
        }
        
        /// <remarks/>
        public tMarkMessOutput EndMarkMessageAsDownloaded(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((tMarkMessOutput)(results[0]));
        }
        
        /// <remarks/>
        public void MarkMessageAsDownloadedAsync(tIDMessInput MarkMessageAsDownloaded1) {
            this.MarkMessageAsDownloadedAsync(MarkMessageAsDownloaded1, null);
        }
        
        /// <remarks/>
        public void MarkMessageAsDownloadedAsync(tIDMessInput MarkMessageAsDownloaded1, object userState) {
            if ((this.MarkMessageAsDownloadedOperationCompleted == null)) {
                this.MarkMessageAsDownloadedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMarkMessageAsDownloadedOperationCompleted);
            }
            this.InvokeAsync("MarkMessageAsDownloaded", new object[] {
                        MarkMessageAsDownloaded1}, this.MarkMessageAsDownloadedOperationCompleted, userState);
        }
        
        private void OnMarkMessageAsDownloadedOperationCompleted(object arg) {
            if ((this.MarkMessageAsDownloadedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MarkMessageAsDownloadedCompleted(this, new MarkMessageAsDownloadedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetDeliveryInfoResponse", Namespace="http://isds.czechpoint.cz/v20")]
        public tDeliveryMessageOutput GetDeliveryInfo([System.Xml.Serialization.XmlElementAttribute("GetDeliveryInfo", Namespace="http://isds.czechpoint.cz/v20")] tIDMessInput GetDeliveryInfo1) {
            object[] results = this.Invoke("GetDeliveryInfo", new object[] {
                        GetDeliveryInfo1});
            return ((tDeliveryMessageOutput)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetDeliveryInfo(tIDMessInput GetDeliveryInfo1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDeliveryInfo", new object[] {
                        GetDeliveryInfo1}, callback, asyncState);
        }
        
        /// <remarks/>
        public tDeliveryMessageOutput EndGetDeliveryInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((tDeliveryMessageOutput)(results[0]));
        }
        
        /// <remarks/>
        public void GetDeliveryInfoAsync(tIDMessInput GetDeliveryInfo1) {
            this.GetDeliveryInfoAsync(GetDeliveryInfo1, null);
        }
        
        /// <remarks/>
        public void GetDeliveryInfoAsync(tIDMessInput GetDeliveryInfo1, object userState) {
            if ((this.GetDeliveryInfoOperationCompleted == null)) {
                this.GetDeliveryInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDeliveryInfoOperationCompleted);
            }
            this.InvokeAsync("GetDeliveryInfo", new object[] {
                        GetDeliveryInfo1}, this.GetDeliveryInfoOperationCompleted, userState);
        }
        
        private void OnGetDeliveryInfoOperationCompleted(object arg) {
            if ((this.GetDeliveryInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDeliveryInfoCompleted(this, new GetDeliveryInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetSignedDeliveryInfoResponse", Namespace="http://isds.czechpoint.cz/v20")]
        public tSignDelivMessOutput GetSignedDeliveryInfo([System.Xml.Serialization.XmlElementAttribute("GetSignedDeliveryInfo", Namespace="http://isds.czechpoint.cz/v20")] tIDMessInput GetSignedDeliveryInfo1) {
            object[] results = this.Invoke("GetSignedDeliveryInfo", new object[] {
                        GetSignedDeliveryInfo1});
            return ((tSignDelivMessOutput)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetSignedDeliveryInfo(tIDMessInput GetSignedDeliveryInfo1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSignedDeliveryInfo", new object[] {
                        GetSignedDeliveryInfo1}, callback, asyncState);
        }
        
        /// <remarks/>
        public tSignDelivMessOutput EndGetSignedDeliveryInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((tSignDelivMessOutput)(results[0]));
        }
        
        /// <remarks/>
        public void GetSignedDeliveryInfoAsync(tIDMessInput GetSignedDeliveryInfo1) {
            this.GetSignedDeliveryInfoAsync(GetSignedDeliveryInfo1, null);
        }
        
        /// <remarks/>
        public void GetSignedDeliveryInfoAsync(tIDMessInput GetSignedDeliveryInfo1, object userState) {
            if ((this.GetSignedDeliveryInfoOperationCompleted == null)) {
                this.GetSignedDeliveryInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSignedDeliveryInfoOperationCompleted);
            }
            this.InvokeAsync("GetSignedDeliveryInfo", new object[] {
                        GetSignedDeliveryInfo1}, this.GetSignedDeliveryInfoOperationCompleted, userState);
        }
        
        private void OnGetSignedDeliveryInfoOperationCompleted(object arg) {
            if ((this.GetSignedDeliveryInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSignedDeliveryInfoCompleted(this, new GetSignedDeliveryInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetListOfSentMessagesResponse", Namespace="http://isds.czechpoint.cz/v20")]
        public tListOfMessOutput GetListOfSentMessages([System.Xml.Serialization.XmlElementAttribute("GetListOfSentMessages", Namespace="http://isds.czechpoint.cz/v20")] tListOfSentInput GetListOfSentMessages1) {
            object[] results = this.Invoke("GetListOfSentMessages", new object[] {
                        GetListOfSentMessages1});
            return ((tListOfMessOutput)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetListOfSentMessages(tListOfSentInput GetListOfSentMessages1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetListOfSentMessages", new object[] {
                        GetListOfSentMessages1}, callback, asyncState);
        }
        
        /// <remarks/>
        public tListOfMessOutput EndGetListOfSentMessages(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((tListOfMessOutput)(results[0]));
        }
        
        /// <remarks/>
        public void GetListOfSentMessagesAsync(tListOfSentInput GetListOfSentMessages1) {
            this.GetListOfSentMessagesAsync(GetListOfSentMessages1, null);
        }
        
        /// <remarks/>
        public void GetListOfSentMessagesAsync(tListOfSentInput GetListOfSentMessages1, object userState) {
            if ((this.GetListOfSentMessagesOperationCompleted == null)) {
                this.GetListOfSentMessagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListOfSentMessagesOperationCompleted);
            }
            this.InvokeAsync("GetListOfSentMessages", new object[] {
                        GetListOfSentMessages1}, this.GetListOfSentMessagesOperationCompleted, userState);
        }
        
        private void OnGetListOfSentMessagesOperationCompleted(object arg) {
            if ((this.GetListOfSentMessagesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetListOfSentMessagesCompleted(this, new GetListOfSentMessagesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetListOfReceivedMessagesResponse", Namespace="http://isds.czechpoint.cz/v20")]
        public tListOfMessOutput GetListOfReceivedMessages([System.Xml.Serialization.XmlElementAttribute("GetListOfReceivedMessages", Namespace="http://isds.czechpoint.cz/v20")] tListOfFReceivedInput GetListOfReceivedMessages1) {
            object[] results = this.Invoke("GetListOfReceivedMessages", new object[] {
                        GetListOfReceivedMessages1});
            return ((tListOfMessOutput)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetListOfReceivedMessages(tListOfFReceivedInput GetListOfReceivedMessages1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetListOfReceivedMessages", new object[] {
                        GetListOfReceivedMessages1}, callback, asyncState);
        }
        
        /// <remarks/>
        public tListOfMessOutput EndGetListOfReceivedMessages(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((tListOfMessOutput)(results[0]));
        }
        
        /// <remarks/>
        public void GetListOfReceivedMessagesAsync(tListOfFReceivedInput GetListOfReceivedMessages1) {
            this.GetListOfReceivedMessagesAsync(GetListOfReceivedMessages1, null);
        }
        
        /// <remarks/>
        public void GetListOfReceivedMessagesAsync(tListOfFReceivedInput GetListOfReceivedMessages1, object userState) {
            if ((this.GetListOfReceivedMessagesOperationCompleted == null)) {
                this.GetListOfReceivedMessagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListOfReceivedMessagesOperationCompleted);
            }
            this.InvokeAsync("GetListOfReceivedMessages", new object[] {
                        GetListOfReceivedMessages1}, this.GetListOfReceivedMessagesOperationCompleted, userState);
        }
        
        private void OnGetListOfReceivedMessagesOperationCompleted(object arg) {
            if ((this.GetListOfReceivedMessagesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetListOfReceivedMessagesCompleted(this, new GetListOfReceivedMessagesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class tIDMessInput {
        
        private string dmIDField;
        
        /// <remarks/>
        public string dmID {
            get {
                return this.dmIDField;
            }
            set {
                this.dmIDField = value;
            }
        }
    }
    
}
