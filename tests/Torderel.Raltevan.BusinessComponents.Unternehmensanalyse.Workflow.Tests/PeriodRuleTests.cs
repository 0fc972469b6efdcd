using Xunit;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow.Tests
{
    /// <summary>The period checks the period dialogs rest on (dates as yyyyMMdd).</summary>
    public class PeriodRuleTests
    {
        [Theory]
        [InlineData(20230101, 20231231, true)]   // calendar year
        [InlineData(20230701, 20240630, true)]   // fiscal year into the next year
        [InlineData(20240201, 20240229, true)]   // one month, leap year
        [InlineData(20231301, 20231331, true)]   // the 13th (closing) month
        [InlineData(20231231, 20230101, false)]  // ends before it starts
        [InlineData(20230201, 20230227, false)]  // one month not ending on its last day
        [InlineData(20230101, 20231230, false)]  // not ending on a month's last day
        [InlineData(20230101, 20240131, false)]  // more than twelve months
        [InlineData(19691201, 19691231, false)]  // before 1970
        [InlineData(20231201, 20241331, false)]  // into a 13th month of another year
        public void APeriodIsAcceptedOnlyWithinItsBounds(int from, int to, bool accepted)
        {
            Assert.Equal(!accepted, PeriodHelper.ExistDateFromDatetoError(from, to, out int error));
            Assert.Equal(accepted ? 0 : 450, error);
        }

        [Theory]
        [InlineData(1, true)]
        [InlineData(49, true)]
        [InlineData(0, false)]
        [InlineData(50, false)]
        [InlineData(70, false)]
        [InlineData(80, false)]
        public void VersionNumbersAreFromOneAndNotReserved(int version, bool accepted)
        {
            Assert.Equal(accepted, PeriodHelper.IsVersionnummerOk(version));
        }

        /// <summary>The months ticked for an individual month addition: at least two, each once, of one status.</summary>
        [Theory]
        [InlineData(new[] { 20170101 }, new[] { 101 }, 479)]
        [InlineData(new[] { 20170101, 20170101 }, new[] { 101, 102 }, 478)]
        [InlineData(new[] { 20170101, 20170201 }, new[] { 101, 201 }, 476)]
        [InlineData(new[] { 20170101, 20170301 }, new[] { 101, 101 }, 0)]
        public void MonthsAreAddedUpOnlyTwoOrMoreDistinctOfOneStatus(int[] monthsFrom, int[] keys, int expected)
        {
            var data = new Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business.AllPeriodReadService().GetMonthAdditionDataSet();
            System.Data.DataTable months = data.Tables["Monate"];
            months.Clear();
            for (int i = 0; i < monthsFrom.Length; i++)
            {
                months.Rows.Add(monthsFrom[i], monthsFrom[i] + 27, keys[i], "Monat", true);
            }

            int result = -1;
            string addition = new Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business.AllPeriodReadService().GetMonthAddtionindividualDatasForAddition(data, ref result);
            Assert.Equal(expected, result);
            Assert.Equal(expected == 0, addition.StartsWith("1@20170101;20170328;1;"));
        }
    }
}
