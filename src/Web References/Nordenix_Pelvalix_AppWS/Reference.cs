/*
 * Client for the Nordenix operations: password recovery, member lookups, profile read and update,
 * booking counts and lists, package unit checks, leave and cancellation, contact messages, tickets
 * and main page info. Like the other proxies, each method blocks in Invoke, sends its arguments in
 * declared order and returns the raw result string unparsed. Several operation names begin in
 * lower case, and the strings passed to Invoke keep that case, since the method is looked up by
 * that exact name.
 */
namespace EvdaLia.Droid.Nordenix_Pelvalix_AppWS
{
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;

    // The client proxy that a web reference to Nordenix_Pelvalix_AppWS.asmx generates, with only the operations EvdaLiaService calls.
    [WebServiceBinding(Name = "Nordenix_Pelvalix_AppWSSoap", Namespace = "http://tempuri.org/")]
    public partial class Nordenix_Pelvalix_AppWS : SoapHttpClientProtocol
    {
        public Nordenix_Pelvalix_AppWS()
        {
            // Uses the same base address rule as the other proxies, so all of them point at one
            // host and differ only in the .asmx file name.
            this.Url = (Environment.GetEnvironmentVariable("EVDALIA_WS_URL") ?? "http://localhost:8091") + "/Nordenix_Pelvalix_AppWS.asmx";
        }

        [SoapDocumentMethod]
        public string ForgetPasswordNew(string memberName, string memberIdentity)
        {
            return (string)this.Invoke("ForgetPasswordNew", new object[] { memberName, memberIdentity })[0];
        }

        [SoapDocumentMethod]
        public string GetCity()
        {
            return (string)this.Invoke("GetCity", new object[0])[0];
        }

        [SoapDocumentMethod]
        public string GetArea(string cityNo)
        {
            return (string)this.Invoke("GetArea", new object[] { cityNo })[0];
        }

        [SoapDocumentMethod]
        public string GetStudentLevel()
        {
            return (string)this.Invoke("GetStudentLevel", new object[0])[0];
        }

        [SoapDocumentMethod]
        public string GetMemberInfo(string memberId)
        {
            return (string)this.Invoke("GetMemberInfo", new object[] { memberId })[0];
        }

        [SoapDocumentMethod]
        public string UpdateMember(string memberId, string memberSex, string memberMobile, string memberTelArea, string memberTelNumber, string memberCompanyTelArea, string memberCompanyTelNumber, string memberCompanyTelExtension, string memberCity, string memberArea, string memberAddress, string memberPostalCode, string memberEmail, string memberEducation, string memberEducationName, string memberEducationDepartment, string memberEmergencyContact, string memberEmergencyContactTelArea, string memberEmergencyContactTelNumber, string memberEmergencyContactCity, string memberEmergencyContactArea, string memberEmergencyContactAddress)
        {
            // Twenty-two strings go in parameter-list order, which Invoke matches by position to
            // the method's parameters; reordering the array without the signature puts values
            // under other fields.
            return (string)this.Invoke("UpdateMember", new object[] { memberId, memberSex, memberMobile, memberTelArea, memberTelNumber, memberCompanyTelArea, memberCompanyTelNumber, memberCompanyTelExtension, memberCity, memberArea, memberAddress, memberPostalCode, memberEmail, memberEducation, memberEducationName, memberEducationDepartment, memberEmergencyContact, memberEmergencyContactTelArea, memberEmergencyContactTelNumber, memberEmergencyContactCity, memberEmergencyContactArea, memberEmergencyContactAddress })[0];
        }

        [SoapDocumentMethod]
        public string NordenixMemberBooking(string memberId)
        {
            return (string)this.Invoke("NordenixMemberBooking", new object[] { memberId })[0];
        }

        [SoapDocumentMethod]
        public string NordenixMemberBookingList(string memberId, string memberCloudId)
        {
            // Takes both the member id and the cloud id in one request.
            return (string)this.Invoke("NordenixMemberBookingList", new object[] { memberId, memberCloudId })[0];
        }

        [SoapDocumentMethod]
        public string PackageUnitCheck(string classId, string memberId)
        {
            // The order is classId then memberId, the reverse of IEvdaLiaService.PackageUnitCheck,
            // so a caller mapping one to the other has to swap them.
            return (string)this.Invoke("PackageUnitCheck", new object[] { classId, memberId })[0];
        }

        [SoapDocumentMethod]
        public string getLeaveClassList(string memberId, string sDate, string eDate, int page)
        {
            // The date range is two strings and page is an int, the same page type
            // getCancelClassList uses.
            return (string)this.Invoke("getLeaveClassList", new object[] { memberId, sDate, eDate, page })[0];
        }

        [SoapDocumentMethod]
        public string leaveClass(string memberId, string classList)
        {
            // classList is a single string carrying the whole selection.
            return (string)this.Invoke("leaveClass", new object[] { memberId, classList })[0];
        }

        [SoapDocumentMethod]
        public string getCancelClassList(string memberId, int page)
        {
            return (string)this.Invoke("getCancelClassList", new object[] { memberId, page })[0];
        }

        [SoapDocumentMethod]
        public string cancelBooking(string memberId, string classId)
        {
            return (string)this.Invoke("cancelBooking", new object[] { memberId, classId })[0];
        }

        [SoapDocumentMethod]
        public string CancelBookingWithOnline(string memberId, string classId, string flag, string cancelhint)
        {
            // Adds flag and cancelhint to the plain cancelBooking arguments, passing both through
            // as given.
            return (string)this.Invoke("CancelBookingWithOnline", new object[] { memberId, classId, flag, cancelhint })[0];
        }

        [SoapDocumentMethod]
        public string ContactUs(string memberid, string membername, string email, string mobile, string questionNo, string content)
        {
            return (string)this.Invoke("ContactUs", new object[] { memberid, membername, email, mobile, questionNo, content })[0];
        }

        [SoapDocumentMethod]
        public string GetTicketList(string memberId, string belongGroup, string type)
        {
            return (string)this.Invoke("GetTicketList", new object[] { memberId, belongGroup, type })[0];
        }

        [SoapDocumentMethod]
        public string GetMainPageInfo(string memberId, string belongGroup)
        {
            return (string)this.Invoke("GetMainPageInfo", new object[] { memberId, belongGroup })[0];
        }
    }
}
