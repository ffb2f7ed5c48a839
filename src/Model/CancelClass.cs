/*
 * One cancelled-class row, with its date-time kept as a string.
 */
namespace EvdaLia.Model.CancelClass
{
    public class CancelInfoEntity
    {
        public string ClassId { get; set; }
        public string CourseName { get; set; }
        public string CourseDateTime { get; set; }
    }
}
