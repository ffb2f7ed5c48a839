/*
 * Each method makes one blocking SOAP call through SoapHttpClientProtocol.Invoke, passing its
 * arguments in order in an object array. It returns element 0 of Invoke's result, the operation's
 * return value, cast to string. No parsing happens here: every reply reaches the caller as a
 * string. The address is fixed in the constructor from the EVDALIA_WS_URL environment variable, or
 * a localhost default when that is unset.
 */
namespace EvdaLia.Droid.Azure_Pelvalix_AppWS
{
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;

    // The client proxy that a web reference to Azure_Pelvalix_AppWS.asmx generates, with only the operations EvdaLiaService calls.
    [WebServiceBinding(Name = "Azure_Pelvalix_AppWSSoap", Namespace = "http://tempuri.org/")]
    public partial class Azure_Pelvalix_AppWS : SoapHttpClientProtocol
    {
        public Azure_Pelvalix_AppWS()
        {
            this.Url = (Environment.GetEnvironmentVariable("EVDALIA_WS_URL") ?? "http://localhost:8091") + "/Azure_Pelvalix_AppWS.asmx";
        }

        [SoapDocumentMethod]
        public string MemberLogin(string memberId, string password)
        {
            // The string must match this method's name, since Invoke finds the operation's SOAP
            // mapping by it, and the array must keep the parameter order.
            return (string)this.Invoke("MemberLogin", new object[] { memberId, password })[0];
        }

        [SoapDocumentMethod]
        public string MemberLoginNew(string memberId, string password, string device, string verion)
        {
            return (string)this.Invoke("MemberLoginNew", new object[] { memberId, password, device, verion })[0];
        }

        [SoapDocumentMethod]
        public string UpdatePassword(string memberId, string password, string newPassword, string renewPassword)
        {
            return (string)this.Invoke("UpdatePassword", new object[] { memberId, password, newPassword, renewPassword })[0];
        }

        [SoapDocumentMethod]
        public string CloudMemberBooking(string membercloudId)
        {
            return (string)this.Invoke("CloudMemberBooking", new object[] { membercloudId })[0];
        }

        [SoapDocumentMethod]
        public string GetSob1()
        {
            // Operations without parameters pass an empty array.
            return (string)this.Invoke("GetSob1", new object[0])[0];
        }

        [SoapDocumentMethod]
        public string GetSob2(string categoryId)
        {
            return (string)this.Invoke("GetSob2", new object[] { categoryId })[0];
        }

        [SoapDocumentMethod]
        public string GetSob3(string categoryId, string subjectId)
        {
            return (string)this.Invoke("GetSob3", new object[] { categoryId, subjectId })[0];
        }

        [SoapDocumentMethod]
        public string GetArea2()
        {
            return (string)this.Invoke("GetArea2", new object[0])[0];
        }

        [SoapDocumentMethod]
        public string GetBranch(string cityId)
        {
            return (string)this.Invoke("GetBranch", new object[] { cityId })[0];
        }

        [SoapDocumentMethod]
        public string GetTime2()
        {
            return (string)this.Invoke("GetTime2", new object[0])[0];
        }

        [SoapDocumentMethod]
        public string GetYMD()
        {
            return (string)this.Invoke("GetYMD", new object[0])[0];
        }

        [SoapDocumentMethod]
        public string GetClassListV01(int page, string categoryId, string subjectId, string courseId, string cityNo, string BranchId, string startDate, string timeNo, string searchKeyWord, string memberId)
        {
            // Ten arguments in declared order; page travels as an int, the only non-string
            // argument in this proxy.
            return (string)this.Invoke("GetClassListV01", new object[] { page, categoryId, subjectId, courseId, cityNo, BranchId, startDate, timeNo, searchKeyWord, memberId })[0];
        }

        [SoapDocumentMethod]
        public string GetBranchInfoList()
        {
            return (string)this.Invoke("GetBranchInfoList", new object[0])[0];
        }

        [SoapDocumentMethod]
        public string GetBonusList()
        {
            return (string)this.Invoke("GetBonusList", new object[0])[0];
        }
    }
}
