// The library's one short example: adds a tour, its schedules and a registration to a SQLite file, then finds them.
using System;
using System.IO;
using Microsoft.Data.Sqlite;
using TN.ComLib;
using TRAVEL.Business;
using TRAVEL.Model;

string file = args.Length > 0 ? args[0] : "travel.db";
// The file is checked before any connection opens, because opening one creates a missing file.
bool isNew = !File.Exists(file);
// Every helper reads this static string, so it is set before the first of them runs.
CommonHelper.ConnectionString = "Data Source=" + file;
if (isNew)
    using (var connection = new SqliteConnection(CommonHelper.ConnectionString))
    {
        connection.Open();
        var command = connection.CreateCommand();
        // A new file gets the whole schema script, read from the program's output folder, as one
        // command.
        command.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql"));
        command.ExecuteNonQuery();
    }

// Dates are yyyyMMdd text, and the discount runs from today to seven days on.
string today = DateTime.Now.ToString("yyyyMMdd");
var detail = new TRAVELDETAIL { CODE = "HL01", TITLE = "Ha Long Bay", LANGUAGE = "vi", CAT_ID = "1,4", PRICE = 3500000, STATUS = 1,
    DISCOUNT_MONEY = 500000, DISCOUNT_FROM_DATE = today, DISCOUNT_TO_DATE = DateTime.Now.AddDays(7).ToString("yyyyMMdd") };
// The ID returned by Insert becomes TRAVEL_ID, which the schedules and registration below point
// to, and it is set before the Update on the next line.
detail.TRAVEL_ID = new TravelDetailHelper().Insert(detail);
new TravelDetailHelper().Update(detail);
new TravelHdrHelper().Insert(detail.ToTravelHdr());
var schedules = new TravelScheduleHelper();
schedules.Insert(new TRAVEL_SCHEDULE { SCHEDULE_CODE = "HL01-A", TRAVEL_ID = detail.TRAVEL_ID, FROM_DATE = today, TOTAL_DATE = 3, LANGUAGE = "vi" });
schedules.Insert(new TRAVEL_SCHEDULE { SCHEDULE_CODE = "HL01-B", TRAVEL_ID = detail.TRAVEL_ID, FROM_DATE = today, TOTAL_DATE = 5, LANGUAGE = "vi" });
new TravelRegisterHelper().Insert(new TRAVEL_REGISTER { FULL_NAME = "Nguyen Van A", FULL_NAME_NOSIGN = "nguyen van a", EMAIL = "a@example.com",
    PHONE = "0901234567", TRAVEL_ID = detail.TRAVEL_ID, NUMBER_ADULTS = 2, LANGUAGE = "vi" });

// The _MULTI_OR key asks for tours whose CAT_ID list holds 4 as a whole item, such as 1,4 above,
// with the newest TRAVEL_ID first.
foreach (var hdr in new TravelHdrHelper().GetList(new TRAVELHDRSEARCHCONDITION { CAT_ID_MULTI_OR = "4", ORDER_BY = "TRAVEL_ID", ORDER_TYPE = "DESC" }))
    Console.WriteLine($"tour {hdr.TRAVEL_ID} {hdr.CODE} {hdr.TITLE}: {hdr.PRICE}, discount {hdr.IsDiscount()}, after discount {hdr.PriceAfterDiscount()}");
foreach (var schedule in schedules.GetList(new TRAVEL_SCHEDULESEARCHCONDITION { TRAVEL_ID = detail.TRAVEL_ID }))
    Console.WriteLine($"schedule {schedule.SCHEDULE_CODE} of tour {schedule.TRAVEL_ID}: {schedule.FROM_DATE}, {schedule.TOTAL_DATE} days");
// The same text in EMAIL_OR and PHONE_OR finds registrations whose email or phone equals it.
foreach (var register in new TravelRegisterHelper().GetList(new TRAVEL_REGISTERSEARCHCONDITION { EMAIL_OR = "a@example.com", PHONE_OR = "a@example.com" }))
    Console.WriteLine($"registration {register.ID}: {register.FULL_NAME} for tour {register.TRAVEL_ID}");
