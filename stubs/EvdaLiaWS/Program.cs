// Stand-in for the school's four remote SOAP services (Nordenix_Pelvalix_AppWS, Azure_Pelvalix_AppWS, wsb2b,
// ws2017), which can't be had here. It serves /<ServiceName>.asmx at EVDALIA_WS_URL and does the work of each
// operation EvdaLiaService calls on the small data set in data.json, keeping changes in memory until it stops.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Xml.Linq;
using Request = System.Collections.Generic.Dictionary<string, string>;

namespace EvdaLiaWS
{
    public static class Program
    {
        const string N = "Nordenix_Pelvalix_AppWS.", A = "Azure_Pelvalix_AppWS.";
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/", Tempuri = "http://tempuri.org/";
        static JObject data;
        static HttpListener listener;

        public static void Main()
        {
            string url = Environment.GetEnvironmentVariable("EVDALIA_WS_URL") ?? "http://localhost:8091";
            Start(url);
            Console.WriteLine("EvdaLiaWS stand-in serving at " + url);
            Thread.Sleep(Timeout.Infinite);
        }

        // Loads data.json afresh on every call; the listener is started by the first one.
        public static void Start(string url)
        {
            data = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json")));
            if (listener != null) return;
            listener = new HttpListener();
            listener.Prefixes.Add(url.TrimEnd('/') + "/");
            listener.Start();
            new Thread(() => { while (true) Answer(listener.GetContext()); }) { IsBackground = true }.Start();
        }

        static void Answer(HttpListenerContext context)
        {
            string service = Path.GetFileNameWithoutExtension(context.Request.Url.AbsolutePath);
            XElement reply;
            try
            {
                XElement call = XDocument.Load(context.Request.InputStream).Root.Element(Soap + "Body").Elements().First();
                string op = call.Name.LocalName;
                if (!Operations.TryGetValue(service + "." + op, out var work)) throw new InvalidOperationException(service + " has no operation " + op);
                object result = work(call.Elements().ToDictionary(e => e.Name.LocalName, e => e.Value));
                reply = new XElement(Tempuri + op + "Response", new XElement(Tempuri + op + "Result", result as string ?? JsonConvert.SerializeObject(result)));
            }
            catch (Exception e)
            {
                context.Response.StatusCode = 500;
                reply = new XElement(Soap + "Fault", new XElement("faultcode", "soap:Client"), new XElement("faultstring", e.Message));
            }
            context.Response.ContentType = "text/xml; charset=utf-8";
            using (var writer = new StreamWriter(context.Response.OutputStream))
                new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", reply)).Save(writer);
        }

        // Each operation, by service and name, over the request's named parameters.
        static readonly Dictionary<string, Func<Request, object>> Operations = new Dictionary<string, Func<Request, object>>
        {
            [A + "MemberLogin"] = Login,
            [A + "MemberLoginNew"] = Login,
            [A + "UpdatePassword"] = p => Change(p["newPassword"] == p["renewPassword"] ? Rows("members", "MemberId", p["memberId"], "Password", p["password"]).FirstOrDefault() : null,
                m => m["Password"] = p["newPassword"]),
            [N + "ForgetPasswordNew"] = p => Message(Rows("members", "MemberName", p["memberName"], "Identity", p["memberIdentity"]).Any()),
            [N + "GetCity"] = p => Rows("memberCities"),
            [N + "GetArea"] = p => Select(Rows("areas", "CityNo", p["cityNo"]), "AreaNo", "AreaName"),
            [N + "GetStudentLevel"] = p => Rows("educations"),
            [N + "GetMemberInfo"] = p => Rows("members", "MemberId", p["memberId"]).Select(m => new JObject(m.Properties().Where(f => f.Name.StartsWith("Member") && f.Name != "MemberCloudId"))),
            [N + "UpdateMember"] = p => Change(Member(p["memberId"]), m => { foreach (var f in p) m[char.ToUpper(f.Key[0]) + f.Key.Substring(1)] = f.Value; }),
            [N + "NordenixMemberBooking"] = p => Counts(Rows("bookings", "MemberId", p["memberId"])),
            [A + "CloudMemberBooking"] = p => Counts(Rows("bookings", "MemberCloudId", p["membercloudId"])),
            [N + "NordenixMemberBookingList"] = p => Select(Bookings("MemberId", p["memberId"], "booked").Concat(Bookings("MemberCloudId", p["memberCloudId"], "booked")),
                "ClassId", "CourseName", "BranchName", "CourseDateTime"),
            [A + "GetSob1"] = p => Rows("categories"),
            [A + "GetSob2"] = p => Select(Rows("subjects", "CategoryId", p["categoryId"]), "SubjectId", "SubjectName"),
            [A + "GetSob3"] = p => Select(Rows("courses", "CategoryId", p["categoryId"], "SubjectId", p["subjectId"]), "CourseId", "CourseName"),
            [A + "GetArea2"] = p => Rows("inquiryCities"),
            [A + "GetBranch"] = p => Select(Rows("branches", "CityId", p["cityId"]), "BranchId", "BranchName"),
            [A + "GetTime2"] = p => Rows("times"),
            [A + "GetBranchInfoList"] = p => Select(Rows("branches"), "BranchId", "BranchName", "Address", "Tel"),
            [A + "GetBonusList"] = p => Rows("bonuses"),
            [A + "GetYMD"] = p => Rows("classes").Select(c => (string)c["StartDate"]).Distinct().OrderBy(d => d, StringComparer.Ordinal)
                .Select(d => d.Split('-')).Select(d => new JObject { ["Year"] = d[0], ["Month"] = d[1], ["Day"] = d[2] }),
            [A + "GetClassListV01"] = ClassList,
            ["ws2017.collectClass"] = p =>
            {
                Rows("collections", "MemberId", p["memberId"], "ClassId", p["classId"]).ToList().ForEach(c => c.Remove());
                if (p["setStatus"] == "Y") ((JArray)data["collections"]).Add(new JObject { ["MemberId"] = p["memberId"], ["ClassId"] = p["classId"] });
                return Message(true);
            },
            ["wsb2b.DrawClass"] = p => Change(p["name"] != "" && p["mobile"] != "" ? Class(p["classId"]) : null, c => ((JArray)data["registrations"]).Add(JObject.FromObject(p))),
            [N + "PackageUnitCheck"] = p =>
            {
                int remain = (int)Member(p["memberId"])["RemainUnit"];
                return new JObject { ["Status"] = remain >= (int)Class(p["classId"])["Units"] ? "Y" : "N", ["RemainUnit"] = remain };
            },
            [N + "getLeaveClassList"] = p => Select(Page(Bookings("MemberId", p["memberId"], "booked", "leave")
                .Where(b => { string date = ((string)b["CourseDateTime"]).Substring(0, 10); return string.CompareOrdinal(date, p["sDate"]) >= 0 && string.CompareOrdinal(date, p["eDate"]) <= 0; }), p["page"]),
                "ClassId", "CourseName", "CourseDateTime", "Status"),
            [N + "leaveClass"] = p =>
            {
                var changed = Rows("bookings", "MemberId", p["memberId"], "Status", "booked").Where(b => p["classList"].Split(',').Contains((string)b["ClassId"])).ToList();
                changed.ForEach(b => b["Status"] = "leave");
                return changed.Any() ? "Y" : "N";
            },
            [N + "getCancelClassList"] = p => Select(Page(Bookings("MemberId", p["memberId"], "cancel"), p["page"]), "ClassId", "CourseName", "CourseDateTime"),
            [N + "cancelBooking"] = p => Change(Cancelled(p), b => b["Status"] = "booked"),
            [N + "CancelBookingWithOnline"] = p => Change(Cancelled(p), b => { b["Status"] = "booked"; b["Flag"] = p["flag"]; b["CancelHint"] = p["cancelhint"]; }),
            [N + "ContactUs"] = p => Change(p["content"] != "" ? data : null, d => ((JArray)d["messages"]).Add(JObject.FromObject(p))),
            [N + "GetTicketList"] = p => Select(Rows("coupons", "MemberId", p["memberId"], "BelongGroup", p["belongGroup"], "Type", p["type"]), "TicketNo", "TicketName", "Type"),
            [N + "GetMainPageInfo"] = p => new JObject
            {
                ["TicketCount"] = Rows("coupons", "MemberId", p["memberId"], "BelongGroup", p["belongGroup"]).Count(),
                ["BookingCount"] = Rows("bookings", "MemberId", p["memberId"], "Status", "booked").Count()
            },
        };

        static object Login(Request p) =>
            Select(Rows("members", "MemberId", p["memberId"], "Password", p["password"]), "MemberId", "MemberName", "MemberCloudId", "BelongGroup");

        static object ClassList(Request p)
        {
            var filters = new Dictionary<string, string> { ["CategoryId"] = p["categoryId"], ["SubjectId"] = p["subjectId"], ["CourseId"] = p["courseId"], ["CityId"] = p["cityNo"], ["BranchId"] = p["BranchId"], ["TimeNo"] = p["timeNo"] };
            var classes = Rows("classes").Where(c => filters.All(f => f.Value == "" || f.Value == (string)c[f.Key])
                && string.CompareOrdinal((string)c["StartDate"], p["startDate"]) >= 0 && ((string)c["CourseName"]).Contains(p["searchKeyWord"]));
            return Select(Page(classes, p["page"]), "ClassId", "DeptNo", "CourseId", "CourseName", "BranchName", "StartDate", "CourseDateTime")
                .Select(c => { c["CollectStatus"] = Rows("collections", "MemberId", p["memberId"], "ClassId", (string)c["ClassId"]).Any() ? "Y" : "N"; return c; });
        }

        // The rows of a table whose fields equal the given values, as field, value pairs.
        static IEnumerable<JObject> Rows(string table, params string[] pairs) =>
            data[table].Children<JObject>().Where(row => Enumerable.Range(0, pairs.Length / 2).All(i => (string)row[pairs[2 * i]] == pairs[2 * i + 1]));

        static IEnumerable<JObject> Select(IEnumerable<JObject> rows, params string[] fields) => rows.Select(row => new JObject(fields.Select(f => new JProperty(f, row[f]))));

        static IEnumerable<JObject> Page(IEnumerable<JObject> rows, string page) => rows.Skip((int.Parse(page) - 1) * 10).Take(10);

        static JObject Member(string memberId) => Rows("members", "MemberId", memberId).FirstOrDefault();

        static JObject Class(string classId) => Rows("classes", "ClassId", classId).FirstOrDefault();

        // A member's bookings in the given states, each with its class's course, branch and time.
        static IEnumerable<JObject> Bookings(string idField, string id, params string[] states) =>
            Rows("bookings", idField, id).Where(b => states.Contains((string)b["Status"])).Select(b => { var row = (JObject)Class((string)b["ClassId"]).DeepClone(); row.Merge(b); return row; });

        static JObject Cancelled(Request p) => Rows("bookings", "MemberId", p["memberId"], "ClassId", p["classId"], "Status", "cancel").FirstOrDefault();

        static object Counts(IEnumerable<JObject> bookings) => new[]
        {
            new JObject { ["BookingCount"] = bookings.Count(b => (string)b["Status"] == "booked"), ["LeaveCount"] = bookings.Count(b => (string)b["Status"] == "leave"), ["CancelCount"] = bookings.Count(b => (string)b["Status"] == "cancel") }
        };

        static object Message(bool done) => new[] { new JObject { ["Status"] = done ? "Y" : "N", ["Message"] = done ? "OK" : "Refused" } };

        // Applies a write to the row it concerns, if there is one; Y if there was.
        static object Change<T>(T row, Action<T> write) where T : class
        {
            if (row != null) write(row);
            return Message(row != null);
        }
    }
}
