namespace EvdaLia.Droid.ws2017
{
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;

    // The client proxy that a web reference to ws2017.asmx generates, with only the operations EvdaLiaService calls.
    [WebServiceBinding(Name = "ws2017Soap", Namespace = "http://tempuri.org/")]
    public partial class ws2017 : SoapHttpClientProtocol
    {
        public ws2017()
        {
            this.Url = (Environment.GetEnvironmentVariable("EVDALIA_WS_URL") ?? "http://localhost:8091") + "/ws2017.asmx";
        }

        [SoapDocumentMethod]
        public string collectClass(string memberId, string classId, string courseId, string setStatus, string type)
        {
            return (string)this.Invoke("collectClass", new object[] { memberId, classId, courseId, setStatus, type })[0];
        }
    }
}
