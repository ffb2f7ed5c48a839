/*
 * Declares the asynchronous operations a member client uses: login and passwords, profile data
 * with its lookups, course counts for each service, class search and registration, leave and
 * cancellation, and branch, bonus and coupon lists. All but three methods return a list of model
 * entities. PackageUnitCheck and GetMainInfo return one entity, and LeaveClass returns a plain
 * string. Calls chain: ids read from one call's rows are the arguments of the next, and the login
 * row supplies the member ids.
 */
using EvdaLia.Model;
using EvdaLia.Model.Branch;
using EvdaLia.Model.CancelClass;
using EvdaLia.Model.Coupon;
using EvdaLia.Model.InquiryClass;
using EvdaLia.Model.LeaveClass;
using EvdaLia.Model.Member;
using EvdaLia.Model.Message;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EvdaLia.Data.Interface
{
    public interface IEvdaLiaService
    {
        /// <summary>
        /// The returned row carries MemberId, MemberCloudId and BelongGroup, which later calls take
        /// as arguments.
        /// </summary>
        Task<List<MemberLoginEntity>> MemberLogin(string memberId, string password);
        Task<List<MemberLoginEntity>> MemberLoginNew(string memberId, string password, string device, string verion);
        Task<List<MessageEntity>> ForgetPasswordNew(string memberName, string memberIdentity);
        /// <summary>
        /// Takes the current password and then the new password twice.
        /// </summary>
        Task<List<MessageEntity>> UpdatePassword(string memberId, string password, string newPassword, string renewPassword);
        Task<List<CityEntityForMember>> GetCityListForMember();
        Task<List<AreaEntity>> GetAreaList(string cityNo);
        Task<List<StudentEducationEntity>> GetStudentEducationList();
        Task<List<MemberInfoEntity>> GetMemberInfoList(string memberId);
        /// <summary>
        /// The 22 strings follow MemberInfoEntity's fields in the same order, leaving out
        /// MemberName; because all of them are strings, two swapped arguments still compile.
        /// </summary>
        Task<List<MessageEntity>> UpdateMemberInfo(string memberId, string memberSex, string memberMobile, string memberTelArea, string memberTelNumber,
            string memberCompanyTelArea, string memberCompanyTelNumber, string memberCompanyTelExtension, string memberCity, string memberArea,
            string memberAddress, string memberPostalCode, string memberEmail, string memberEducation, string memberEducationName,
            string memberEducationDepartment, string memberEmergencyContact, string memberEmergencyContactTelArea, string memberEmergencyContactTelNumber, string memberEmergencyContactCity,
            string memberEmergencyContactArea, string memberEmergencyContactAddress);
        Task<List<CourseCountEntity>> GetNordenixCourseCount(string memberId);
        /// <summary>
        /// Keyed by the cloud id from the login row, not by MemberId as the Nordenix count is.
        /// </summary>
        Task<List<CourseCountEntity>> GetAzureCourseCount(string membercloudId);
        Task<List<MemberBookingEntity>> GetTodayCourseInfo(string memberId, string memberCloudId);
        Task<List<MainCategoryEntity>> GetMainCategoryList();
        /// <summary>
        /// The categoryId is a MainCategoryEntity.CategoryId; GetCourseList then needs it together
        /// with a SecondaryCategoryEntity.SubjectId.
        /// </summary>
        Task<List<SecondaryCategoryEntity>> GetSecondaryCategoryList(string categoryId);
        Task<List<CourseEntity>> GetCourseList(string categoryId, string subjectId);
        Task<List<CityEntityForInquiry>> GetCityListForInquiry();
        /// <summary>
        /// The cityId comes from CityEntityForInquiry, a different city list from the CityNo values
        /// that GetAreaList takes.
        /// </summary>
        Task<List<BranchEntityForInquiry>> GetBranchList(string cityId);
        Task<List<TimeEntity>> GetTimeList();
        Task<List<YMDEntity>> GetYMDList();
        /// <summary>
        /// Page is the only number; the ids come from the lookup lists above, and the start date
        /// and time slot are passed as strings.
        /// </summary>
        Task<List<ClassInfoEntity>> GetClassInfoList(int page, string categoryId, string subjectId, string courseId, string cityNo,
            string BranchId, string startDate, string timeNo, string searchKeyWord, string memberId);
        Task<List<MessageEntity>> RegisterClass(string name, string mobile, string email, string classId, string deptNo,
            string cityNo, string areaNo, string cityName, string areaName, string courseName,
            string branchName, string courseDateTime);
        Task<List<MessageEntity>> CollectionClass(string memberId, string classId, string courseId, string setStatus, string type);
        Task<UnitCheckEntity> PackageUnitCheck(string memberId, string classId);
        Task<List<LeaveInfoEntity>> GetLeaveInfoList(string memberId, string sDate, string eDate, int page);
        /// <summary>
        /// The classes to leave go as one string, and the reply is a raw string, not a
        /// MessageEntity.
        /// </summary>
        Task<string> LeaveClass(string memberId, string classList);
        Task<List<CancelInfoEntity>> GetCancelInfoList(string memberId, int page);
        Task<List<MessageEntity>> CancelBooking(string memberId, string classId);
        Task<List<MessageEntity>> CancelBookingWithOnline(string memberId, string classId, string flag, string cancelhint);
        Task<List<MessageEntity>> ContactUs(string memberid, string membername, string email, string mobile, string questionNo, string content);
        Task<List<BranchInfoEntity>> GetBranchInfoList();
        Task<List<BonusEntity>> GetBonusList();
        Task<List<CouponEntity>> GetTicketList(string memberId, string belongGroup, string type);
        Task<MainInfoEntity> GetMainInfo(string memberId, string belongGroup);
    }
}
