/*
 * Runs EvdaLiaService end to end: each test calls its public methods, which reach a local
 * EvdaLiaWS server over HTTP, and checks the returned lists, counts and status flags against that
 * server's seeded data. xUnit builds a fresh class instance for every test, so the constructor
 * points the service at the server through EVDALIA_WS_URL and starts the server again each time.
 * Tests that write (password, profile, leave, cancel, collect) then read back through a second
 * call to show the write landed. A wrong password, a refused write and an unreachable address
 * cover the failure paths.
 */
using EvdaLia.Droid;
using EvdaLia.Model.Member;
using EvdaLia.Model.Message;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Xunit;

namespace EvdaLia.Tests
{
    // Each job through EvdaLiaService, its proxies and SOAP over HTTP against the stand-in of stubs/EvdaLiaWS.
    public class EvdaLiaServiceTests
    {
        /// <summary>
        /// Fixed local address shared by the server and the service, so port 18091 must be free
        /// while the tests run.
        /// </summary>
        const string Url = "http://localhost:18091";
        readonly EvdaLiaService service;

        public EvdaLiaServiceTests()
        {
            // Environment variables are process-wide, so this line also restores the address after
            // UnreachableServiceThrows has overwritten it.
            Environment.SetEnvironmentVariable("EVDALIA_WS_URL", Url);
            EvdaLiaWS.Program.Start(Url); // data.json afresh, so no test sees another's writes
            service = new EvdaLiaService();
        }

        [Fact]
        public async Task LogsIn()
        {
            // Assert.Single fails unless the login returns exactly one member, and it hands that
            // member back for the field checks.
            var member = Assert.Single(await service.MemberLogin("M001", "pw1"));
            Assert.Equal(("M001", "Lin Ya-Ting", "C001", "G1"), (member.MemberId, member.MemberName, member.MemberCloudId, member.BelongGroup));
            Assert.Equal("Chen Wei", Assert.Single(await service.MemberLoginNew("M002", "pw2", "android", "2.1")).MemberName);
        }

        [Fact]
        public async Task RecoversPassword()
        {
            Assert.Equal("Y", Assert.Single(await service.ForgetPasswordNew("Chen Wei", "B223456789")).Status);
        }

        [Fact]
        public async Task ChangesPassword()
        {
            // The two new-password arguments match here; RefusedWritesGiveStatusN sends them
            // unequal and expects N instead.
            Assert.Equal("Y", Assert.Single(await service.UpdatePassword("M001", "pw1", "new1", "new1")).Status);
            // Logging in with the new password proves the change was stored, not just
            // acknowledged.
            Assert.Single(await service.MemberLogin("M001", "new1"));
        }

        [Fact]
        public async Task ReadsProfileAndItsChoices()
        {
            var profile = Assert.Single(await service.GetMemberInfoList("M002"));
            Assert.Equal(("Chen Wei", "0201"), (profile.MemberName, profile.MemberArea));
            // Assert.Equal compares sequences element by element, so these checks also pin the
            // order the server returns.
            Assert.Equal(new[] { "Taipei City", "Taichung City" }, (await service.GetCityListForMember()).Select(c => c.CityName));
            Assert.Equal(new[] { "0101", "0102" }, (await service.GetAreaList("01")).Select(a => a.AreaNo));
            Assert.Equal(new[] { "High school", "Bachelor" }, (await service.GetStudentEducationList()).Select(e => e.EducationName));
        }

        [Fact]
        public async Task UpdatesProfile()
        {
            // Each argument carries its own parameter's name, so a swapped pair reads back under the wrong property.
            var method = typeof(EvdaLiaService).GetMethod("UpdateMemberInfo");
            // Parameter names drive both the arguments sent and the properties read back, so the
            // test follows the signature without listing it.
            var names = method.GetParameters().Select(a => a.Name).ToArray();
            // memberId keeps a real id so the server finds the record; each other argument becomes
            // its own name plus "!", e.g. memberName gets "memberName!".
            var values = names.Select(n => n == "memberId" ? "M002" : n + "!").ToArray();
            // Invoke returns object, so the result is cast to the method's task type before
            // awaiting; a changed return type makes this cast throw.
            Assert.Equal("Y", Assert.Single(await (Task<List<MessageEntity>>)method.Invoke(service, values)).Status);
            var profile = Assert.Single(await service.GetMemberInfoList("M002"));
            // Each name maps to a property by upper-casing its first letter (memberName to
            // MemberName); a parameter without a matching property makes GetProperty return null
            // and the test fail.
            Assert.Equal(values, names.Select(n => typeof(MemberInfoEntity).GetProperty(char.ToUpper(n[0]) + n.Substring(1)).GetValue(profile)));
        }

        [Fact]
        public async Task CountsCoursesOnBothServices()
        {
            // The Nordenix count is looked up by member id and the Azure count by cloud id, the
            // C001 that M001's login returns.
            var nordenix = Assert.Single(await service.GetNordenixCourseCount("M001"));
            Assert.Equal((2, 1, 1), (nordenix.BookingCount, nordenix.LeaveCount, nordenix.CancelCount));
            var azure = Assert.Single(await service.GetAzureCourseCount("C001"));
            Assert.Equal((1, 0, 1), (azure.BookingCount, azure.LeaveCount, azure.CancelCount));
        }

        [Fact]
        public async Task ListsUpcomingCourses()
        {
            var courses = await service.GetTodayCourseInfo("M001", "C001");
            Assert.Equal(new[] { "K101", "K102", "K104" }, courses.Select(c => c.ClassId));
            // Index 2 is K104, the third entry, because K103 does not appear in this member's
            // list.
            Assert.Equal(("English Writing", "Taichung", "2027-01-12 19:00"), (courses[2].CourseName, courses[2].BranchName, courses[2].CourseDateTime));
        }

        [Fact]
        public async Task ListsInquiryChoices()
        {
            Assert.Equal(new[] { "Languages", "Computing" }, (await service.GetMainCategoryList()).Select(c => c.CategoryName));
            Assert.Equal(new[] { "11", "12" }, (await service.GetSecondaryCategoryList("1")).Select(s => s.SubjectId));
            Assert.Equal(new[] { "English Conversation", "English Writing" }, (await service.GetCourseList("1", "11")).Select(c => c.CourseName));
            Assert.Equal(new[] { "TPE", "TXG" }, (await service.GetCityListForInquiry()).Select(c => c.CityId));
            Assert.Equal(new[] { "Taipei Main", "Taipei East" }, (await service.GetBranchList("TPE")).Select(b => b.BranchName));
            Assert.Equal(new[] { "Morning", "Afternoon", "Evening" }, (await service.GetTimeList()).Select(t => t.TimeName));
            // Year, Month and Day are joined with slashes only to compare all three fields in one
            // sequence.
            Assert.Equal(new[] { "2026/12/20", "2026/12/28", "2027/01/05", "2027/01/12" }, (await service.GetYMDList()).Select(d => d.Year + "/" + d.Month + "/" + d.Day));
        }

        [Fact]
        public async Task SearchesClasses()
        {
            // Page 1 with every filter empty returns all classes; the last argument is the member
            // whose collected classes come back as Y.
            var all = await service.GetClassInfoList(1, "", "", "", "", "", "", "", "", "M001");
            Assert.Equal(new[] { "N", "Y", "N", "N" }, all.Select(c => c.CollectStatus));
            Assert.Equal(("K102", "Japanese N5", "2027-01-05"), (all[1].ClassId, all[1].CourseName, all[1].StartDate));
            // An empty second page shows the four classes fit on page 1.
            Assert.Empty(await service.GetClassInfoList(2, "", "", "", "", "", "", "", "", "M001"));
            // Non-empty positional filters narrow page 1, here to two classes and below to one.
            Assert.Equal(new[] { "K101", "K104" }, (await service.GetClassInfoList(1, "1", "11", "", "", "", "", "3", "", "M001")).Select(c => c.ClassId));
            Assert.Equal(new[] { "K104" }, (await service.GetClassInfoList(1, "", "", "112", "TXG", "B3", "2027-01-01", "", "Writing", "M001")).Select(c => c.ClassId));
        }

        [Fact]
        public async Task RegistersForAClass()
        {
            var reply = await service.RegisterClass("Lin", "0911000001", "", "K101", "D1", "01", "0102", "Taipei City", "Daan", "English Conversation", "Taipei Main", "");
            Assert.Equal("Y", Assert.Single(reply).Status);
        }

        [Fact]
        public async Task CollectsAClass()
        {
            Assert.Equal("Y", Assert.Single(await service.CollectionClass("M002", "K103", "211", "Y", "1")).Status);
            // The collection is read back through a filtered search for the same member, whose
            // first hit must now show Y.
            Assert.Equal("Y", (await service.GetClassInfoList(1, "", "", "211", "", "", "", "", "", "M002"))[0].CollectStatus);
        }

        [Fact]
        public async Task ChecksPackageUnits()
        {
            // Unlike most calls, PackageUnitCheck returns one object rather than a list.
            var enough = await service.PackageUnitCheck("M001", "K102");
            Assert.Equal(("Y", 4), (enough.Status, enough.RemainUnit));
        }

        [Fact]
        public async Task TakesLeave()
        {
            var december = await service.GetLeaveInfoList("M001", "2026-12-01", "2026-12-31", 1);
            Assert.Equal(new[] { "K101 booked", "K103 leave" }, december.Select(l => l.ClassId + " " + l.Status));
            // LeaveClass takes several class ids in one comma-separated string and answers with a
            // bare status string.
            Assert.Equal("Y", await service.LeaveClass("M001", "K101,K102"));
            // K101 sorts first in the month's list, and its status changes from booked to leave.
            Assert.Equal("leave", (await service.GetLeaveInfoList("M001", "2026-12-01", "2026-12-31", 1))[0].Status);
        }

        [Fact]
        public async Task RebooksCancelledCourses()
        {
            Assert.Equal("K104 English Writing", (await service.GetCancelInfoList("M001", 1)).Select(c => c.ClassId + " " + c.CourseName).Single());
            Assert.Equal("Y", Assert.Single(await service.CancelBooking("M001", "K104")).Status);
            // After cancelling, K104 no longer appears in the cancel list.
            Assert.Empty(await service.GetCancelInfoList("M001", 1));
            Assert.Equal("Y", Assert.Single(await service.CancelBookingWithOnline("M002", "K101", "1", "rebooked online")).Status);
            // The online rebooking for M002 shows up as a booking count of 2.
            Assert.Equal(2, Assert.Single(await service.GetNordenixCourseCount("M002")).BookingCount);
        }

        [Fact]
        public async Task SendsAContactMessage()
        {
            Assert.Equal("Y", Assert.Single(await service.ContactUs("M001", "Lin", "", "0911000001", "2", "When does K102 start?")).Status);
        }

        [Fact]
        public async Task ListsBranches()
        {
            var branches = await service.GetBranchInfoList();
            Assert.Equal(new[] { "B1", "B2", "B3" }, branches.Select(b => b.BranchId));
            Assert.Equal(("5 Taiwan Blvd.", "04-2322-0003"), (branches[2].Address, branches[2].Tel));
        }

        [Fact]
        public async Task ListsBonuses()
        {
            Assert.Equal(new[] { "Course discount 100", "Textbook 50" }, (await service.GetBonusList()).Select(b => b.BonusName + " " + b.Point));
        }

        [Fact]
        public async Task ListsTickets()
        {
            var ticket = Assert.Single(await service.GetTicketList("M001", "G1", "2"));
            Assert.Equal(("T02", "Free trial lesson", "2"), (ticket.TicketNo, ticket.TicketName, ticket.Type));
        }

        [Fact]
        public async Task ReadsMainPageInfo()
        {
            var info = await service.GetMainInfo("M001", "G2");
            Assert.Equal((1, 2), (info.TicketCount, info.BookingCount));
        }

        [Fact]
        public async Task WrongPasswordGivesEmptyList()
        {
            // A wrong password gives an empty list, not an exception.
            Assert.Empty(await service.MemberLogin("M001", "wrong"));
        }

        [Fact]
        public async Task RefusedWritesGiveStatusN()
        {
            Assert.Equal("N", Assert.Single(await service.UpdatePassword("M001", "pw1", "new1", "new2")).Status);
        }

        [Fact]
        public async Task UnreachableServiceThrows()
        {
            // Nothing listens on port 1, so the connection is refused; this setting lasts until
            // the next test's constructor resets it.
            Environment.SetEnvironmentVariable("EVDALIA_WS_URL", "http://localhost:1");
            // A fresh service is built so it picks up the changed address from the environment.
            await Assert.ThrowsAsync<WebException>(() => new EvdaLiaService().GetCityListForMember());
        }
    }
}
