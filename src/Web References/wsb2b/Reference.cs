/*
 * Proxy for the one DrawClass operation, which sends a class request's twelve strings and returns
 * the raw reply string; its address is the shared base URL plus /wsb2b.asmx.
 */
namespace EvdaLia.Droid.wsb2b
{
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;

    // The client proxy that a web reference to wsb2b.asmx generates, with only the operations EvdaLiaService calls.
    [WebServiceBinding(Name = "wsb2bSoap", Namespace = "http://tempuri.org/")]
    public partial class wsb2b : SoapHttpClientProtocol
    {
        public wsb2b()
        {
            this.Url = (Environment.GetEnvironmentVariable("EVDALIA_WS_URL") ?? "http://localhost:8091") + "/wsb2b.asmx";
        }

        [SoapDocumentMethod]
        public string DrawClass(string name, string mobile, string email, string classId, string deptNo, string cityNo,
            string areaNo, string cityName, string areaName, string courseName, string branchName, string courseDateTime)
        {
            // Ids such as classId and deptNo sit among display names like cityName and courseName,
            // all as positional strings.
            return (string)this.Invoke("DrawClass", new object[] { name, mobile, email, classId, deptNo, cityNo, areaNo, cityName, areaName, courseName, branchName, courseDateTime })[0];
        }
    }
}
