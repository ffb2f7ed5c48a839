/*
 * One leave-list row: class, course, date-time and status, all strings.
 */
namespace EvdaLia.Model.LeaveClass
{
    public class LeaveInfoEntity
    {
        public string ClassId { get; set; }
        public string CourseName { get; set; }
        public string CourseDateTime { get; set; }
        public string Status { get; set; }
    }
}
