using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;
using TN.ComLib;
using TRAVEL.Business;
using TRAVEL.Model;
using Xunit;

namespace TRAVEL.Tests
{
    /// <summary>
    /// Each test runs the four helpers on a new database file made from schema.sql, holding three tours.
    /// </summary>
    public class HelperTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance per test, so every test gets its own database file.
        /// </summary>
        private readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");

        public HelperTests()
        {
            // ConnectionString is static, so this relies on the tests of one class not running in
            // parallel.
            CommonHelper.ConnectionString = "Data Source=" + file;
            using (var connection = new SqliteConnection(CommonHelper.ConnectionString))
            {
                connection.Open();
                var command = connection.CreateCommand();
                command.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql"));
                command.ExecuteNonQuery();
            }
            // IDs 2, 10 and 30 order differently as text than as numbers, and ORDERING and STATUS
            // tell the tours apart.
            var tours = new TravelHdrHelper();
            tours.Insert(new TRAVELHDR { TRAVEL_ID = 2, TITLE_NOSIGN = "ha noi", CAT_ID = "1,2", PRICE = 100, LANGUAGE = "vi", ORDERING = 3, STATUS = 1 });
            tours.Insert(new TRAVELHDR { TRAVEL_ID = 10, TITLE_NOSIGN = "ha long", CAT_ID = "2,12", PRICE = 300, LANGUAGE = "en", ORDERING = 1, STATUS = 1 });
            tours.Insert(new TRAVELHDR { TRAVEL_ID = 30, TITLE_NOSIGN = "sai gon", CAT_ID = "3", PRICE = 1000, LANGUAGE = "vi", ORDERING = 2, STATUS = 0 });
        }

        public void Dispose()
        {
            // Pooled connections keep the file open, so without clearing them File.Delete may
            // fail.
            SqliteConnection.ClearAllPools();
            File.Delete(file);
        }

        /// <summary>
        /// values turns the fields worth checking into one string, so each read-back is compared
        /// with what was written.
        /// </summary>
        private static void AddFindChangeRemove<T>(CommonHelper<T> helper, T item, Func<decimal, object> byId, Action<T> change, Func<T, string> values) where T : new()
        {
            decimal id = helper.Insert(item);
            Assert.Equal(values(item), values(Assert.Single(helper.GetList(byId(id)))));
            change(item);
            Assert.Equal(1, helper.Update(item));
            Assert.Equal(values(item), values(Assert.Single(helper.GetList(byId(id)))));
            Assert.Equal(1, helper.Delete(id));
            Assert.Empty(helper.GetList(byId(id)));
        }

        [Fact]
        public void TravelDetailHelperAddsFindsChangesAndRemoves()
        {
            AddFindChangeRemove(new TravelDetailHelper(), new TRAVELDETAIL { CODE = "HL01", PRICE = 1500000.5m, HITS = 3 },
                id => new TRAVELDETAILSEARCHCONDITION { ID = id }, d => d.PRICE = 900, d => d.CODE + d.PRICE + d.HITS + d.TITLE);
        }

        [Fact]
        public void TravelHdrHelperAddsFindsChangesAndRemoves()
        {
            AddFindChangeRemove(new TravelHdrHelper(), new TRAVELHDR { CODE = "HL01", TRAVEL_ID = 7, LANGUAGE = "vi" },
                id => new TRAVELHDRSEARCHCONDITION { ID = id }, h => h.LANGUAGE = "en", h => h.CODE + h.TRAVEL_ID + h.LANGUAGE);
        }

        [Fact]
        public void TravelRegisterHelperAddsFindsChangesAndRemoves()
        {
            AddFindChangeRemove(new TravelRegisterHelper(), new TRAVEL_REGISTER { FULL_NAME = "Nguyen Van A", NUMBER_ADULTS = 2 },
                id => new TRAVEL_REGISTERSEARCHCONDITION { ID = id }, r => r.NOTE = "late", r => r.FULL_NAME + r.NUMBER_ADULTS + r.NOTE);
        }

        [Fact]
        public void TravelScheduleHelperAddsFindsChangesAndRemoves()
        {
            // A non-zero ID is written as given instead of being assigned.
            AddFindChangeRemove(new TravelScheduleHelper(), new TRAVEL_SCHEDULE { ID = 40, SCHEDULE_CODE = "HL01-A", TOTAL_DATE = 3 },
                id => new TRAVEL_SCHEDULESEARCHCONDITION { ID = id }, s => s.TOTAL_DATE = 5, s => s.ID + s.SCHEDULE_CODE + s.TOTAL_DATE);
        }

        private static List<decimal> Tours(TRAVELHDRSEARCHCONDITION condition)
        {
            return new TravelHdrHelper().GetList(condition).Select(h => h.TRAVEL_ID).ToList();
        }

        [Fact]
        public void SetValueFiltersAndMinusOneOrEmptyDoesNot()
        {
            // Without ORDER_BY these expect rows in insert order. An empty string is no filter, so
            // all three tours come back.
            Assert.Equal(new decimal[] { 2, 10, 30 }, Tours(new TRAVELHDRSEARCHCONDITION { CODE = "" }));
            Assert.Equal(new decimal[] { 2, 30 }, Tours(new TRAVELHDRSEARCHCONDITION { LANGUAGE = "vi" }));
            Assert.Equal(new decimal[] { 30 }, Tours(new TRAVELHDRSEARCHCONDITION { STATUS = 0 }));
            Assert.Equal(new decimal[] { 10 }, Tours(new TRAVELHDRSEARCHCONDITION { PRICE = 300, LANGUAGE = "en" }));
        }

        [Fact]
        public void InNotLessAndMoreCompareNumbersAsNumbers()
        {
            // "2, 30" is trimmed. LESS "10" keeps 2, though "2" would sort after "10" as text.
            Assert.Equal(new decimal[] { 2, 30 }, Tours(new TRAVELHDRSEARCHCONDITION { TRAVEL_ID_IN = "2, 30" }));
            Assert.Equal(new decimal[] { 2, 30 }, Tours(new TRAVELHDRSEARCHCONDITION { TRAVEL_ID_NOT = "10" }));
            Assert.Equal(new decimal[] { 2 }, Tours(new TRAVELHDRSEARCHCONDITION { TRAVEL_ID_LESS = "10" }));
            Assert.Equal(new decimal[] { 10, 30 }, Tours(new TRAVELHDRSEARCHCONDITION { TRAVEL_ID_MORE = "2" }));
            // Both bounds apply: 1 < ORDERING < 3 leaves tour 30.
            Assert.Equal(new decimal[] { 30 }, Tours(new TRAVELHDRSEARCHCONDITION { ORDERING_MORE = "1", ORDERING_LESS = "3" }));
        }

        [Fact]
        public void MultiOrFindsAnyOfTheIdsInTheColumnsList()
        {
            // "1,3" finds "1,2" and "3" but not "2,12", which holds 12, not 1.
            Assert.Equal(new decimal[] { 2, 30 }, Tours(new TRAVELHDRSEARCHCONDITION { CAT_ID_MULTI_OR = "1,3" }));
        }

        [Fact]
        public void OperatorOrJoinsTheFiltersWithOr()
        {
            Assert.Equal(new decimal[] { 10, 30 }, Tours(new TRAVELHDRSEARCHCONDITION { LANGUAGE = "en", STATUS = 0, OPERATOR = "OR" }));
        }

        [Fact]
        public void SearchTypeLikeMatchesPartOfTheColumn()
        {
            // Without LIKE, "ha" must equal the whole column.
            Assert.Empty(Tours(new TRAVELHDRSEARCHCONDITION { TITLE_NOSIGN = "ha" }));
            Assert.Equal(new decimal[] { 2, 10 }, Tours(new TRAVELHDRSEARCHCONDITION { TITLE_NOSIGN = "ha", SEARCH_TYPE = "LIKE" }));
        }

        [Fact]
        public void OrderByWithOrderType()
        {
            // ORDERING 1, 2 and 3 belong to tours 10, 30 and 2.
            Assert.Equal(new decimal[] { 10, 30, 2 }, Tours(new TRAVELHDRSEARCHCONDITION { ORDER_BY = "ORDERING", ORDER_TYPE = "ASC" }));
            Assert.Equal(new decimal[] { 2, 30, 10 }, Tours(new TRAVELHDRSEARCHCONDITION { ORDER_BY = "ORDERING", ORDER_TYPE = "DESC" }));
        }

        [Fact]
        public void OrGroupLooksForOneKeywordInNameEmailOrPhoneBesideTheOtherFilters()
        {
            var helper = new TravelRegisterHelper();
            helper.Insert(new TRAVEL_REGISTER { FULL_NAME_NOSIGN = "nguyen van a", EMAIL = "a@mail.vn", PHONE = "0901", LANGUAGE = "vi" });
            helper.Insert(new TRAVEL_REGISTER { FULL_NAME_NOSIGN = "tran b", EMAIL = "b@mail.vn", PHONE = "0902", LANGUAGE = "vi" });
            helper.Insert(new TRAVEL_REGISTER { FULL_NAME_NOSIGN = "le c", EMAIL = "c@mail.vn", PHONE = "0903", LANGUAGE = "en" });
            Func<string, IEnumerable<string>> find = keyword => helper.GetList(new TRAVEL_REGISTERSEARCHCONDITION
                { FULL_NAME_NOSIGN_OR = keyword, EMAIL_OR = keyword, PHONE_OR = keyword, LANGUAGE = "vi" }).Select(r => r.PHONE);
            Assert.Equal(new[] { "0902" }, find("0902"));
            Assert.Equal(new[] { "0901" }, find("a@mail.vn"));
            // The OR group is ANDed with LANGUAGE "vi", so the "en" row with phone 0903 is not
            // found.
            Assert.Empty(find("0903"));
        }
    }
}
