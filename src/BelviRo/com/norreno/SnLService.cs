namespace BelviRo.com.norreno {
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml;

    /// <summary>
    /// Client of the vendor's usage and licence web service (SnL). Its address is the
    /// BelviRo_com_norreno_SnLService setting.
    /// </summary>
    [WebServiceBinding(Name = "SnLServiceSoap", Namespace = "http://norreno.com/")]
    public class SnLService : SoapHttpClientProtocol {

        public SnLService() {
            this.Url = global::BelviRo.Properties.Settings.Default.BelviRo_com_norreno_SnLService;
        }

        /// <summary>
        /// Posts the parcel; the result is the server's answer element, read by SnLResponse.Process.
        /// </summary>
        [SoapDocumentMethod("http://norreno.com/PostSnL", RequestNamespace = "http://norreno.com/", ResponseNamespace = "http://norreno.com/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public XmlNode PostSnL(XmlNode doc) {
            object[] results = this.Invoke("PostSnL", new object[] { doc });
            return (XmlNode)results[0];
        }
    }

    public class PostSnLCompletedEventArgs : AsyncCompletedEventArgs {

        private object[] results;

        internal PostSnLCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public XmlNode Result {
            get {
                this.RaiseExceptionIfNecessary();
                return (XmlNode)this.results[0];
            }
        }
    }
}
