// Logs a member in through EvdaLiaService and prints the name, the course counts of both services and the
// upcoming courses. Usage: EvdaLiaExample.exe <memberId> <password>
using EvdaLia.Data.Interface;
using EvdaLia.Droid;
using EvdaLia.Model;
using System;
using System.Threading.Tasks;

namespace EvdaLiaExample
{
    public static class Program
    {
        public static async Task Main(string[] args)
        {
            IEvdaLiaService service = new EvdaLiaService();
            // Reads the member id and password from the first two arguments; with fewer than two,
            // the indexing throws before any call is made.
            var members = await service.MemberLogin(args[0], args[1]);
            // A null or an empty list both count as a failed login; otherwise only the first
            // returned member is used.
            if (members == null || members.Count == 0)
            {
                Console.WriteLine("Login failed.");
                return;
            }
            var member = members[0];
            Console.WriteLine("Member: " + member.MemberName);
            void PrintCounts(string side, CourseCountEntity count) =>
                Console.WriteLine($"{side}: {count.BookingCount} booked, {count.LeaveCount} on leave, {count.CancelCount} cancelled");
            // Nordenix counts are keyed by MemberId and Azure counts by MemberCloudId; each call
            // must return at least one row, as [0] throws on an empty list.
            PrintCounts("Nordenix", (await service.GetNordenixCourseCount(member.MemberId))[0]);
            PrintCounts("Azure", (await service.GetAzureCourseCount(member.MemberCloudId))[0]);
            foreach (var course in await service.GetTodayCourseInfo(member.MemberId, member.MemberCloudId))
                Console.WriteLine($"{course.CourseDateTime}  {course.CourseName} at {course.BranchName}");
        }
    }
}
