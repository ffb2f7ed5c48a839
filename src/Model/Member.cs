/*
 * Member account and profile rows. The login row carries two distinct ids, MemberId and
 * MemberCloudId, plus BelongGroup. The interface takes MemberId for most member calls,
 * MemberCloudId for the Azure course count, and belongGroup for tickets and main info. The city,
 * area and education rows are profile lookups, and MemberInfoEntity is the profile itself.
 */
namespace EvdaLia.Model.Member
{
    public class MemberLoginEntity
    {
        public string MemberId { get; set; }
        public string MemberName { get; set; }
        public string MemberCloudId { get; set; }
        public string BelongGroup { get; set; }
    }

    public class CityEntityForMember
    {
        /// <summary>
        /// Passed as cityNo to GetAreaList to list that city's areas.
        /// </summary>
        public string CityNo { get; set; }
        public string CityName { get; set; }
    }

    public class AreaEntity
    {
        public string AreaNo { get; set; }
        public string AreaName { get; set; }
    }

    public class StudentEducationEntity
    {
        public string EducationNo { get; set; }
        public string EducationName { get; set; }
    }

    /// <summary>
    /// All fields are strings; each one except MemberName has a matching UpdateMemberInfo
    /// parameter, so the name is the one field that call leaves out.
    /// </summary>
    public class MemberInfoEntity
    {
        public string MemberName { get; set; }
        public string MemberId { get; set; }
        public string MemberSex { get; set; }
        public string MemberMobile { get; set; }
        public string MemberTelArea { get; set; }
        public string MemberTelNumber { get; set; }
        public string MemberCompanyTelArea { get; set; }
        public string MemberCompanyTelNumber { get; set; }
        public string MemberCompanyTelExtension { get; set; }
        public string MemberCity { get; set; }
        public string MemberArea { get; set; }
        public string MemberAddress { get; set; }
        public string MemberPostalCode { get; set; }
        public string MemberEmail { get; set; }
        public string MemberEducation { get; set; }
        public string MemberEducationName { get; set; }
        public string MemberEducationDepartment { get; set; }
        public string MemberEmergencyContact { get; set; }
        public string MemberEmergencyContactTelArea { get; set; }
        public string MemberEmergencyContactTelNumber { get; set; }
        public string MemberEmergencyContactCity { get; set; }
        public string MemberEmergencyContactArea { get; set; }
        public string MemberEmergencyContactAddress { get; set; }
    }
}
