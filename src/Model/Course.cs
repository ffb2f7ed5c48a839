/*
 * Result shapes for course figures: booking, leave and cancel counts for each service, a member's
 * booked class with its branch and string date-time, and the main page's ticket and booking
 * totals.
 */
namespace EvdaLia.Model
{
    public class CourseCountEntity
    {
        public int BookingCount { get; set; }
        public int LeaveCount { get; set; }
        public int CancelCount { get; set; }
    }

    public class MemberBookingEntity
    {
        public string ClassId { get; set; }
        public string CourseName { get; set; }
        public string BranchName { get; set; }
        public string CourseDateTime { get; set; }
    }

    public class MainInfoEntity
    {
        public int TicketCount { get; set; }
        public int BookingCount { get; set; }
    }
}
