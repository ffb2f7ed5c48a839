/*
 * Rows behind class search: category, subject and course lookups, inquiry cities, branches, time
 * slots and dates, whose ids feed GetClassInfoList. It also holds the matching classes and the
 * package unit check reply.
 */
namespace EvdaLia.Model.InquiryClass
{
    public class MainCategoryEntity
    {
        public string CategoryId { get; set; }
        public string CategoryName { get; set; }
    }

    public class SecondaryCategoryEntity
    {
        public string SubjectId { get; set; }
        public string SubjectName { get; set; }
    }

    public class CourseEntity
    {
        public string CourseId { get; set; }
        public string CourseName { get; set; }
    }

    public class CityEntityForInquiry
    {
        public string CityId { get; set; }
        public string CityName { get; set; }
    }

    public class BranchEntityForInquiry
    {
        public string BranchId { get; set; }
        public string BranchName { get; set; }
    }

    public class TimeEntity
    {
        public string TimeNo { get; set; }
        public string TimeName { get; set; }
    }

    /// <summary>
    /// A date is split into separate Year, Month and Day strings.
    /// </summary>
    public class YMDEntity
    {
        public string Year { get; set; }
        public string Month { get; set; }
        public string Day { get; set; }
    }

    /// <summary>
    /// ClassId, DeptNo and CourseId are values that RegisterClass and CollectionClass take;
    /// CollectStatus is a string, not a bool.
    /// </summary>
    public class ClassInfoEntity
    {
        public string ClassId { get; set; }
        public string DeptNo { get; set; }
        public string CourseId { get; set; }
        public string CourseName { get; set; }
        public string BranchName { get; set; }
        public string StartDate { get; set; }
        public string CourseDateTime { get; set; }
        public string CollectStatus { get; set; }
    }

    /// <summary>
    /// Status is a string, while RemainUnit is an integer count.
    /// </summary>
    public class UnitCheckEntity
    {
        public string Status { get; set; }
        public int RemainUnit { get; set; }
    }
}
