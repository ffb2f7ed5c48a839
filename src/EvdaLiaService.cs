/*
 * Exposes member, course, booking, leave, cancellation, coupon and branch operations as awaitable
 * methods, each backed by one of four SOAP proxy objects that the constructor creates and every
 * later call reuses. Each method wraps one proxy call in a delegate and invokes that delegate at
 * once, so the remote call runs synchronously on the caller's thread before Task.FromResult wraps
 * its value. Every method except LeaveClass then parses the returned string with Json.NET into a
 * list or a single model object. LeaveClass hands the raw string back. No method keeps state
 * between calls apart from the proxy fields, so callers can use the methods in any order.
 */
using Newtonsoft.Json;
using EvdaLia.Droid.Azure_Pelvalix_AppWS;
using EvdaLia.Droid.Nordenix_Pelvalix_AppWS;
using EvdaLia.Data.Interface;
using EvdaLia.Droid.wsb2b;
using EvdaLia.Model;
using EvdaLia.Model.Branch;
using EvdaLia.Model.CancelClass;
using EvdaLia.Model.Coupon;
using EvdaLia.Model.InquiryClass;
using EvdaLia.Model.LeaveClass;
using EvdaLia.Model.Member;
using EvdaLia.Model.Message;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EvdaLia.Droid.ws2017;

namespace EvdaLia.Droid
{
    /// <summary>
    /// This implements IEvdaLiaService over four generated SOAP proxies. Each method calls one
    /// remote operation and deserializes its JSON string reply into the model types.
    /// </summary>
    public class EvdaLiaService : IEvdaLiaService
    {
        /// <summary>
        /// Nordenix proxy, used for password recovery, profile and lookup data, Nordenix course
        /// counts, recent bookings, unit checks, leave, cancellations, contact messages, tickets
        /// and main-page info.
        /// </summary>
        private Nordenix_Pelvalix_AppWS.Nordenix_Pelvalix_AppWS nordenixEvdaLiaWS;
        /// <summary>
        /// Azure proxy, used for login, password change, cloud course counts, the category, course,
        /// city, branch, time and date lookups, class search, branch info and bonus data.
        /// </summary>
        private Azure_Pelvalix_AppWS.Azure_Pelvalix_AppWS azureEvdaLiaWS;
        /// <summary>
        /// Proxy used only by RegisterClass.
        /// </summary>
        private wsb2b.wsb2b wsb2B;
        /// <summary>
        /// Proxy used only by CollectionClass; the field shares its name with the namespace that
        /// declares its type.
        /// </summary>
        private ws2017.ws2017 ws2017;

        // 建構子
        public EvdaLiaService()
        {
            // All four proxies are built eagerly, once per service instance, and are never
            // replaced or disposed here, so every call through one instance shares the same proxy
            // objects.
            nordenixEvdaLiaWS = new Nordenix_Pelvalix_AppWS.Nordenix_Pelvalix_AppWS();
            azureEvdaLiaWS = new Azure_Pelvalix_AppWS.Azure_Pelvalix_AppWS();
            wsb2B = new wsb2b.wsb2b();
            this.ws2017 = new ws2017.ws2017();
        }

        // 會員登入
        public async Task<List<MemberLoginEntity>> MemberLogin(string memberId, string password)
        {
            // The delegate's Invoke runs the SOAP call and the parse before Task.FromResult ever
            // sees a value, so this await finishes without yielding and nothing moves off the
            // calling thread. If the proxy or the parser throws inside this async method, the
            // exception is stored in the returned task instead of reaching the caller at the call
            // site.
            List<MemberLoginEntity> memberInfoList = await Task.FromResult(new Func<List<MemberLoginEntity>>(() =>
            {
                string result = azureEvdaLiaWS.MemberLogin(memberId, password);
                // Json.NET returns null for a reply that is the JSON literal null and an empty
                // list for an empty array, so callers may get either of these rather than a
                // populated list.
                List<MemberLoginEntity> resultList = JsonConvert.DeserializeObject<List<MemberLoginEntity>>(result);
                return resultList;
            }
            ).Invoke());
            return memberInfoList;
        }

        // 會員登入(新版)
        public async Task<List<MemberLoginEntity>> MemberLoginNew(string memberId, string password, string device, string verion)
        {
            // Same reply shape as MemberLogin, with the device and version strings forwarded as
            // given; the misspelt parameter name verion matters only inside this method.
            List<MemberLoginEntity> memberInfoList = await Task.FromResult(new Func<List<MemberLoginEntity>>(() =>
            {
                string result = azureEvdaLiaWS.MemberLoginNew(memberId, password, device, verion);
                List<MemberLoginEntity> resultList = JsonConvert.DeserializeObject<List<MemberLoginEntity>>(result);
                return resultList;
            }
            ).Invoke());
            return memberInfoList;
        }

        //忘記密碼(密碼發送至備用手機號碼)
        public async Task<List<MessageEntity>> ForgetPasswordNew(string memberName, string memberIdentity)
        {
            List<MessageEntity> messageInfoList = await Task.FromResult(new Func<List<MessageEntity>>(() =>
            {
                // This call uses the Nordenix proxy, while login and password change use the Azure
                // proxy; the member data is split across both services.
                string result = nordenixEvdaLiaWS.ForgetPasswordNew(memberName, memberIdentity);
                // Password recovery reports its outcome as message entities, the same type
                // UpdatePassword returns, so one result display can serve both calls.
                List<MessageEntity> resultList = JsonConvert.DeserializeObject<List<MessageEntity>>(result);
                return resultList;
            }
            ).Invoke());
            return messageInfoList;
        }

        //更改密碼
        public async Task<List<MessageEntity>> UpdatePassword(string memberId, string password, string newPassword, string renewPassword)
        {
            List<MessageEntity> messageInfoList = await Task.FromResult(new Func<List<MessageEntity>>(() =>
            {
                // Both the new password and its repeat are forwarded unchanged. Nothing here
                // checks that they match, so any such check has to happen before this call or on
                // the service.
                string result = azureEvdaLiaWS.UpdatePassword(memberId, password, newPassword, renewPassword);
                List<MessageEntity> resultList = JsonConvert.DeserializeObject<List<MessageEntity>>(result);
                return resultList;
            }
            ).Invoke());
            return messageInfoList;
        }

        //會員資訊 - 縣市資料
        public async Task<List<CityEntityForMember>> GetCityListForMember()
        {
            List<CityEntityForMember> cityInfoListForMember = await Task.FromResult(new Func<List<CityEntityForMember>>(() =>
            {
                // City data for the member profile comes from the Nordenix service.
                // GetCityListForInquiry uses a different Azure operation and a different entity
                // type, so the two lists are not interchangeable.
                string result = nordenixEvdaLiaWS.GetCity();
                List<CityEntityForMember> resultList = JsonConvert.DeserializeObject<List<CityEntityForMember>>(result);
                return resultList;
            }
            ).Invoke());
            return cityInfoListForMember;
        }

        //會員資訊 - 鄉鎮市區資料
        public async Task<List<AreaEntity>> GetAreaList(string cityNo)
        {
            List<AreaEntity> areaInfoList = await Task.FromResult(new Func<List<AreaEntity>>(() =>
            {
                // cityNo is passed through without any check, so null or an empty string goes
                // straight to the remote operation.
                string result = nordenixEvdaLiaWS.GetArea(cityNo);
                List<AreaEntity> resultList = JsonConvert.DeserializeObject<List<AreaEntity>>(result);
                return resultList;
            }
            ).Invoke());
            return areaInfoList;
        }

        //會員資訊 - 學位資料
        public async Task<List<StudentEducationEntity>> GetStudentEducationList()
        {
            List<StudentEducationEntity> studentEducationInfoList = await Task.FromResult(new Func<List<StudentEducationEntity>>(() =>
            {
                // The remote operation is GetStudentLevel, but its reply is parsed into
                // StudentEducationEntity. The entity's properties must match the JSON field names,
                // or they are left at their defaults.
                string result = nordenixEvdaLiaWS.GetStudentLevel();
                List<StudentEducationEntity> resultList = JsonConvert.DeserializeObject<List<StudentEducationEntity>>(result);
                return resultList;
            }
            ).Invoke());
            return studentEducationInfoList;
        }

        //會員資訊
        public async Task<List<MemberInfoEntity>> GetMemberInfoList(string memberId)
        {
            List<MemberInfoEntity> memberInfoList = await Task.FromResult(new Func<List<MemberInfoEntity>>(() =>
            {
                // The reply is parsed as a list even though one member id is requested, so callers
                // have to pick the element themselves and handle an empty or null list.
                string result = nordenixEvdaLiaWS.GetMemberInfo(memberId);
                List<MemberInfoEntity> resultList = JsonConvert.DeserializeObject<List<MemberInfoEntity>>(result);
                return resultList;
            }
            ).Invoke());
            return memberInfoList;
        }

        //會員資訊 - 修改資料
        public async Task<List<MessageEntity>> UpdateMemberInfo(string memberId, string memberSex, string memberMobile, string memberTelArea, string memberTelNumber,
            string memberCompanyTelArea, string memberCompanyTelNumber, string memberCompanyTelExtension, string memberCity, string memberArea,
            string memberAddress, string memberPostalCode, string memberEmail, string memberEducation, string memberEducationName,string memberEducationDepartment ,
            string memberEmergencyContact, string memberEmergencyContactTelArea, string memberEmergencyContactTelNumber, string memberEmergencyContactCity,
            string memberEmergencyContactArea, string memberEmergencyContactAddress)
        {
            List<MessageEntity> messageInfoList = await Task.FromResult(new Func<List<MessageEntity>>(() =>
            {
                // All 22 arguments are strings passed by position. Swapping any two still compiles
                // but sends values into the wrong remote fields, so this order must track the
                // proxy's parameter order exactly.
                string result = nordenixEvdaLiaWS.UpdateMember(memberId, memberSex, memberMobile, memberTelArea, memberTelNumber, memberCompanyTelArea, memberCompanyTelNumber, memberCompanyTelExtension, memberCity,
                    memberArea, memberAddress, memberPostalCode, memberEmail, memberEducation, memberEducationName, memberEducationDepartment, memberEmergencyContact, memberEmergencyContactTelArea, memberEmergencyContactTelNumber,
                    memberEmergencyContactCity, memberEmergencyContactArea, memberEmergencyContactAddress);
                List<MessageEntity> resultList = JsonConvert.DeserializeObject<List<MessageEntity>>(result);
                return resultList;
            }
            ).Invoke());
            return messageInfoList;
        }

        // 我的課程 - 統計數量(NORDENIX)
        public async Task<List<CourseCountEntity>> GetNordenixCourseCount(string memberId)
        {
            List<CourseCountEntity> courseCountList = await Task.FromResult(new Func<List<CourseCountEntity>>(() =>
            {
                // Counts for the Nordenix side are looked up by memberId, while the Azure counts
                // use a separate cloud id.
                string result = nordenixEvdaLiaWS.NordenixMemberBooking(memberId);
                List<CourseCountEntity> resultList = JsonConvert.DeserializeObject<List<CourseCountEntity>>(result);
                return resultList;
            }
            ).Invoke());
            return courseCountList;
        }

        // 我的課程 - 統計數量(AZURE)
        public async Task<List<CourseCountEntity>> GetAzureCourseCount(string membercloudId)
        {
            List<CourseCountEntity> courseCountList = await Task.FromResult(new Func<List<CourseCountEntity>>(() =>
            {
                // The Azure count is fetched by the cloud id and parsed into the same
                // CourseCountEntity type as the Nordenix count. The two results can therefore be
                // shown with the same code.
                string result = azureEvdaLiaWS.CloudMemberBooking(membercloudId);
                List<CourseCountEntity> resultList = JsonConvert.DeserializeObject<List<CourseCountEntity>>(result);
                return resultList;
            }
            ).Invoke());
            return courseCountList;
        }

        // 近期課程
        public async Task<List<MemberBookingEntity>> GetTodayCourseInfo(string memberId, string memberCloudId)
        {
            List<MemberBookingEntity> todayCourseInfoList = await Task.FromResult(new Func<List<MemberBookingEntity>>(() =>
            {
                // Both ids are sent so the single Nordenix operation can return bookings from both
                // sides.
                string result = nordenixEvdaLiaWS.NordenixMemberBookingList(memberId, memberCloudId);
                // The single reply is parsed as one list, so any merging of the two id lookups is
                // left to the remote operation.
                List<MemberBookingEntity> resultList = JsonConvert.DeserializeObject<List<MemberBookingEntity>>(result);
                return resultList;
            }
            ).Invoke());
            return todayCourseInfoList;
        }

        // 取得主分類資料
        public async Task<List<MainCategoryEntity>> GetMainCategoryList()
        {
            List<MainCategoryEntity> mainCategoryList = await Task.FromResult(new Func<List<MainCategoryEntity>>(() =>
            {
                // GetSob1 takes no argument and returns the top-level categories. The next two
                // methods take categoryId, and then subjectId as well, to narrow the same lookup
                // one level at a time.
                string result = azureEvdaLiaWS.GetSob1();
                List<MainCategoryEntity> resultList = JsonConvert.DeserializeObject<List<MainCategoryEntity>>(result);
                return resultList;
            }
            ).Invoke());
            return mainCategoryList;
        }

        // 取得次分類資料
        public async Task<List<SecondaryCategoryEntity>> GetSecondaryCategoryList(string categoryId)
        {
            List<SecondaryCategoryEntity> secondaryCategoryList = await Task.FromResult(new Func<List<SecondaryCategoryEntity>>(() =>
            {
                // Passing an id that did not come from the previous level's reply is not caught
                // here; whatever the service returns for it is parsed as usual.
                string result = azureEvdaLiaWS.GetSob2(categoryId);
                List<SecondaryCategoryEntity> resultList = JsonConvert.DeserializeObject<List<SecondaryCategoryEntity>>(result);
                return resultList;
            }
            ).Invoke());
            return secondaryCategoryList;
        }

        // 課程詢問 - 取得課程名稱
        public async Task<List<CourseEntity>> GetCourseList(string categoryId, string subjectId)
        {
            List<CourseEntity> coursenameList = await Task.FromResult(new Func<List<CourseEntity>>(() =>
            {
                // Courses are looked up by both the category and the subject, and the reply is
                // parsed into CourseEntity items used for the inquiry screen.
                string result = azureEvdaLiaWS.GetSob3(categoryId, subjectId);
                List<CourseEntity> resultList = JsonConvert.DeserializeObject<List<CourseEntity>>(result);
                return resultList;
            }
            ).Invoke());
            return coursenameList;
        }

        // 取得縣市資料
        public async Task<List<CityEntityForInquiry>> GetCityListForInquiry()
        {
            List<CityEntityForInquiry> cityList = await Task.FromResult(new Func<List<CityEntityForInquiry>>(() =>
            {
                // GetArea2 returns cities for the inquiry flow, parsed into CityEntityForInquiry.
                // It is a different operation from the Nordenix GetArea, which takes a city number
                // and returns areas.
                string result = azureEvdaLiaWS.GetArea2();
                List<CityEntityForInquiry> resultList = JsonConvert.DeserializeObject<List<CityEntityForInquiry>>(result);
                return resultList;
            }
            ).Invoke());
            return cityList;
        }

        // 取得分校資料(用縣市查)
        public async Task<List<BranchEntityForInquiry>> GetBranchList(string cityId)
        {
            List<BranchEntityForInquiry> branchList = await Task.FromResult(new Func<List<BranchEntityForInquiry>>(() =>
            {
                // Branches are filtered by the city id given. GetBranchInfoList, by contrast,
                // fetches branch info with no filter.
                string result = azureEvdaLiaWS.GetBranch(cityId);
                List<BranchEntityForInquiry> resultList = JsonConvert.DeserializeObject<List<BranchEntityForInquiry>>(result);
                return resultList;
            }
            ).Invoke());
            return branchList;
        }

        // 取得時段資料
        public async Task<List<TimeEntity>> GetTimeList()
        {
            List<TimeEntity> timeList = await Task.FromResult(new Func<List<TimeEntity>>(() =>
            {
                // Time slots come from the server with no parameters, so the list reflects
                // whatever GetTime2 returns at call time.
                string result = azureEvdaLiaWS.GetTime2();
                List<TimeEntity> resultList = JsonConvert.DeserializeObject<List<TimeEntity>>(result);
                return resultList;
            }
            ).Invoke());
            return timeList;
        }

        // 取得年/月/日
        public async Task<List<YMDEntity>> GetYMDList()
        {
            List<YMDEntity> YMDList = await Task.FromResult(new Func<List<YMDEntity>>(() =>
            {
                // The year/month/day choices are produced by the service rather than computed
                // locally from the device clock.
                string result = azureEvdaLiaWS.GetYMD();
                List<YMDEntity> resultList = JsonConvert.DeserializeObject<List<YMDEntity>>(result);
                return resultList;
            }
            ).Invoke());
            return YMDList;
        }

        // 課程詢問查詢
        // 取得班別資訊列表
        public async Task<List<ClassInfoEntity>> GetClassInfoList(int page, string categoryId, string subjectId, string courseId,
                                                    string cityNo, string BranchId, string startDate, string timeNo, string searchKeyWord, string memberId)
        {
            List<ClassInfoEntity> classInfoList = await Task.FromResult(new Func<List<ClassInfoEntity>>(() =>
            {
                // One call fetches exactly one page. To load more, call again with the next page
                // number; the ten arguments go through unchanged and in this order, with page as
                // the only integer.
                string result = azureEvdaLiaWS.GetClassListV01(page, categoryId, subjectId, courseId, cityNo, BranchId, startDate, timeNo, searchKeyWord, memberId);
                List<ClassInfoEntity> resultList = JsonConvert.DeserializeObject<List<ClassInfoEntity>>(result);
                return resultList;
            }
            ).Invoke());
            return classInfoList;
        }

        //課程詢問報名
        /// <summary>課程申請報名服務2：Nordenix、Azure同時報名</summary>
        public async Task<List<MessageEntity>> RegisterClass(string name, string mobile, string email, string classId, string deptNo, string cityNo,
                                                          string areaNo, string cityName, string areaName, string courseName, string branchName, string courseDateTime)
        {
            List<MessageEntity> registerClassList = await Task.FromResult(new Func<List<MessageEntity>>(() =>
            {
                // Registration sends contact details plus both codes and display names for city,
                // area, course and branch, but no member id. It goes through wsb2B.DrawClass
                // rather than the Azure or Nordenix proxies.
                string result = wsb2B.DrawClass(name, mobile, email, classId, deptNo, cityNo, areaNo, cityName, areaName, courseName, branchName, courseDateTime);
                List<MessageEntity> resultList = JsonConvert.DeserializeObject<List<MessageEntity>>(result);
                return resultList;
            }
            ).Invoke());
            return registerClassList;
        }

        /// <summary>
        /// Forwards to the ws2017 collectClass operation. setStatus and type are passed through as
        /// opaque strings, so their meaning is decided entirely by the service.
        /// </summary>
        public async Task<List<MessageEntity>> CollectionClass(string memberId, string classId, string courseId, string setStatus, string type)
        {
            List<MessageEntity> collectClassList = await Task.FromResult(new Func<List<MessageEntity>>(() =>
            {
                string result = this.ws2017.collectClass(memberId, classId, courseId, setStatus, type);
                List<MessageEntity> resultList = JsonConvert.DeserializeObject<List<MessageEntity>>(result);
                return resultList;
            }
            ).Invoke());
            return collectClassList;
        }

        /// <summary>
        /// Returns a single UnitCheckEntity rather than a list, so a reply that is a JSON array
        /// would fail to parse here.
        /// </summary>
        public async Task<UnitCheckEntity> PackageUnitCheck(string memberId, string classId)
        {
            UnitCheckEntity unitCheck = await Task.FromResult(new Func<UnitCheckEntity>(() =>
            {
                // The proxy receives classId first and memberId second, the reverse of this
                // method's own parameter order; keep that order when editing.
                string result = nordenixEvdaLiaWS.PackageUnitCheck(classId, memberId);
                UnitCheckEntity resultEntity = JsonConvert.DeserializeObject<UnitCheckEntity>(result);
                return resultEntity;
            }
            ).Invoke());
            return unitCheck;
        }

        // 請假/調課 - 取得請假/調課資訊列表
        public async Task<List<LeaveInfoEntity>> GetLeaveInfoList(string memberId, string sDate, string eDate, int page)
        {
            List<LeaveInfoEntity> LeaveInfoList = await Task.FromResult(new Func<List<LeaveInfoEntity>>(() =>
            {
                // The date bounds stay strings and are not parsed or validated here, so their
                // format must already match what getLeaveClassList expects.
                string result = nordenixEvdaLiaWS.getLeaveClassList(memberId, sDate, eDate, page);
                List<LeaveInfoEntity> resultList = JsonConvert.DeserializeObject<List<LeaveInfoEntity>>(result);
                return resultList;
            }
            ).Invoke());
            return LeaveInfoList;
        }

        // 請假/調課 - 送出請假
        public async Task<string> LeaveClass(string memberId, string classList)
        {
            string leaveResult = await Task.FromResult(new Func<string>(() =>
            {
                // The reply is returned as raw text without JSON parsing, so callers must
                // interpret it themselves. classList is likewise a single string whose encoding is
                // left to the caller and the service.
                string result = nordenixEvdaLiaWS.leaveClass(memberId, classList);
                return result;
            }
            ).Invoke());
            return leaveResult;
        }

        // 已取消課程 - 取得已取消課程資訊
        public async Task<List<CancelInfoEntity>> GetCancelInfoList(string memberId, int page)
        {
            List<CancelInfoEntity> cancelInfoList = await Task.FromResult(new Func<List<CancelInfoEntity>>(() =>
            {
                // Pages through cancelled classes one page per call, as the leave list does, with
                // the page number passed unchanged.
                string result = nordenixEvdaLiaWS.getCancelClassList(memberId, page);
                List<CancelInfoEntity> resultList = JsonConvert.DeserializeObject<List<CancelInfoEntity>>(result);
                return resultList;
            }
             ).Invoke());
            return cancelInfoList;
        }

        //已取消課程 - 重新購買
        public async Task<List<MessageEntity>> CancelBooking(string memberId, string classId)
        {
            List<MessageEntity> cancelBookingList = await Task.FromResult(new Func<List<MessageEntity>>(() =>
            {
                // Sends only the member and class ids. CancelBookingWithOnline below calls a
                // separate operation that also takes a flag and a hint text.
                string result = nordenixEvdaLiaWS.cancelBooking(memberId, classId);
                List<MessageEntity> resultList = JsonConvert.DeserializeObject<List<MessageEntity>>(result);
                return resultList;
            }
             ).Invoke());
            return cancelBookingList;
        }

        //已取消課程 - 重新購買 新增參數
        public async Task<List<MessageEntity>> CancelBookingWithOnline(string memberId, string classId, string flag, string cancelhint)
        {
            List<MessageEntity> cancelBookingList = await Task.FromResult(new Func<List<MessageEntity>>(() =>
            {
                // flag and cancelhint are forwarded as plain strings, and the reply is parsed into
                // the same message entities as CancelBooking.
                string result = nordenixEvdaLiaWS.CancelBookingWithOnline(memberId, classId,flag, cancelhint);
                List<MessageEntity> resultList = JsonConvert.DeserializeObject<List<MessageEntity>>(result);
                return resultList;
            }
             ).Invoke());
            return cancelBookingList;
        }

        /// <summary>聯絡我們-送出</summary>
        public async Task<List<MessageEntity>> ContactUs(string memberid, string membername, string email, string mobile, string questionNo, string content)
        {
            List<MessageEntity> contactUsInfoList = await Task.FromResult(new Func<List<MessageEntity>>(() =>
            {
                // Sends the member's id, name, email, mobile, question number and free-text
                // content in one call, and reads the outcome back as message entities.
                string result = nordenixEvdaLiaWS.ContactUs(memberid, membername, email, mobile, questionNo, content);
                List<MessageEntity> resultList = JsonConvert.DeserializeObject<List<MessageEntity>>(result);
                return resultList;
            }
             ).Invoke());
            return contactUsInfoList;
        }

        // 分校資料
        public async Task<List<BranchInfoEntity>> GetBranchInfoList()
        {
            List<BranchInfoEntity> branchInfoList = await Task.FromResult(new Func<List<BranchInfoEntity>>(() =>
            {
                // Unfiltered branch info from the Azure service, parsed into BranchInfoEntity;
                // this is a different type from the BranchEntityForInquiry list that GetBranchList
                // returns.
                string result = azureEvdaLiaWS.GetBranchInfoList();
                List<BranchInfoEntity> resultList = JsonConvert.DeserializeObject<List<BranchInfoEntity>>(result);
                return resultList;
            }
            ).Invoke());
            return branchInfoList;
        }

        //20180501 抵用券改點數
        /// <summary>查詢Bonus</summary>
        public async Task<List<BonusEntity>> GetBonusList()
        {
            List<BonusEntity> BonusList = await Task.FromResult(new Func<List<BonusEntity>>(() =>
            {
                // Takes no member id, so the bonus list is the same for every caller of this
                // method.
                string result = azureEvdaLiaWS.GetBonusList();
                List<BonusEntity> resultList = JsonConvert.DeserializeObject<List<BonusEntity>>(result);
                return resultList;
            }
            ).Invoke());
            return BonusList;
        }

        // Coupon
        public async Task<List<CouponEntity>> GetTicketList(string memberId, string belongGroup, string type)
        {
            List<CouponEntity> ticketInfoList = await Task.FromResult(new Func<List<CouponEntity>>(() =>
            {
                // Tickets are filtered by member, group and type, and the reply is parsed into
                // CouponEntity items.
                string result = nordenixEvdaLiaWS.GetTicketList(memberId, belongGroup, type);
                List<CouponEntity> resultList = JsonConvert.DeserializeObject<List<CouponEntity>>(result);
                return resultList;
            }
            ).Invoke());
            return ticketInfoList;
        }

        /// <summary>取得首頁功能列資訊</summary>
        public async Task<MainInfoEntity> GetMainInfo(string memberId, string belongGroup)
        {
            MainInfoEntity mainInfo = await Task.FromResult(new Func<MainInfoEntity>(() =>
            {
                // Parsed as a single MainInfoEntity holding the home-page function bar data for
                // the given member and group, rather than as a list.
                string result = nordenixEvdaLiaWS.GetMainPageInfo(memberId, belongGroup);
                MainInfoEntity resultEntity = JsonConvert.DeserializeObject<MainInfoEntity>(result);
                return resultEntity;
            }
            ).Invoke());
            return mainInfo;
        }


    }
}
