/*
 * Tests the database contracts without a server. ConnectionStringBuilder turns one remote setup
 * into a SecureString connection string per type and masks passwords for printing.
 * ValidationAttributeValidator checks properties against their RegexValidation attributes. The
 * progress handlers route each reported event to the callback given for its event type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security;
using Torderel.Database.Conserve;
using Torderel.Database.PublicInterfaces;
using Torderel.Database.PublicInterfaces.Maintenance;
using Torderel.Database.PublicInterfaces.SqlBatch;
using Torderel.Framework.Data;
using Xunit;

namespace Torderel.Database.PublicInterfaces.Tests
{
    /// <summary>Connection strings, validation, progress handlers of the database contracts.</summary>
    public class PublicInterfacesTests
    {
        /// <summary>
        /// Copies the secure string into unmanaged Unicode memory so it can be read as text. The
        /// finally block zeroes and frees that copy even if reading it fails.
        /// </summary>
        private static string Plain(SecureString secure)
        {
            IntPtr ptr = Marshal.SecureStringToGlobalAllocUnicode(secure);
            try
            {
                return Marshal.PtrToStringUni(ptr);
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(ptr);
            }
        }

        /// <summary>
        /// Each call builds a new builder with its own SecureString, so a test that changes a field
        /// does not affect another test.
        /// </summary>
        private static ConnectionStringBuilder RemoteBuilder()
        {
            var password = new SecureString();
            foreach (char c in "geheim")
            {
                password.AppendChar(c);
            }
            return new ConnectionStringBuilder
            {
                ComputerName = "DBHOST",
                SqlServer = "TORDEREL",
                DatabaseName = "Kanzlei",
                User = "sa",
                Password = password,
            };
        }

        [Theory]
        [InlineData(ConnectionStringType.Sql, "Data Source=DBHOST\\TORDEREL", "Password=geheim")]
        [InlineData(ConnectionStringType.SqlIntegrataded, "Initial Catalog=\"Kanzlei\"", "Integrated Security=True")]
        [InlineData(ConnectionStringType.OdbcNext, "DRIVER=ODBC Driver", "SERVER=DBHOST\\TORDEREL")]
        [InlineData(ConnectionStringType.OdbcIntegrataded, "Trusted_Connection=Yes", "DATABASE=Kanzlei")]
        [InlineData(ConnectionStringType.OleDb4SqlServer, "Kanzlei", "sa")]
        [InlineData(ConnectionStringType.OleDb4OdbcIntegrataded, "Kanzlei", "DBHOST")]
        public void ConnectionStringOfEachTypeNamesServerAndDatabase(ConnectionStringType type, string part1, string part2)
        {
            // Only two fragments per type are checked, compared without regard to case, so key
            // spelling and quoting may differ between formats.
            string text = Plain(RemoteBuilder().Get(type));

            Assert.Contains(part1, text, StringComparison.OrdinalIgnoreCase);
            Assert.Contains(part2, text, StringComparison.OrdinalIgnoreCase);
        }

        [Fact]
        public void ConnectionStringTypeNotHandledGivesNull()
        {
            Assert.Null(RemoteBuilder().Get(ConnectionStringType.SqlServerNativeClient));
        }

        [Fact]
        public void ConnectionStringWithoutDatabaseIsRefused()
        {
            var builder = RemoteBuilder();
            builder.DatabaseName = null;
            // ThrowsAny also accepts subclasses such as ArgumentNullException, so either kind of
            // refusal of the missing database name passes.
            Assert.ThrowsAny<ArgumentException>(() => builder.Get(ConnectionStringType.Sql));
        }

        [Fact]
        public void PrintableConnectionStringMasksThePassword()
        {
            var secure = new SecureString();
            foreach (char c in "Data Source=DBHOST\\TORDEREL;Initial Catalog=Kanzlei;User ID=sa; Password=geheim;")
            {
                secure.AppendChar(c);
            }

            string printable = ConnectionStringBuilder.ConvertToSecurePrintable(secure);

            Assert.DoesNotContain("geheim", printable);
            Assert.Contains("Initial Catalog=Kanzlei", printable);
        }

        private sealed class Login
        {
            /// <summary>
            /// The second argument decides whether null passes: Name (false) refuses null with
            /// ArgumentNullException, while Comment (true) accepts it. NotMatchIsFailure requires a
            /// match, here an upper-case letter followed only by upper-case letters, digits or
            /// underscores.
            /// </summary>
            [RegexValidation("^[A-Z][A-Z0-9_]*$", false, RegexMatchStrategy.NotMatchIsFailure)]
            public string Name { get; set; }

            /// <summary>
            /// With MatchIsFailure any match fails, so a single semicolon or apostrophe anywhere
            /// rejects the comment.
            /// </summary>
            [RegexValidation("[;']", true, RegexMatchStrategy.MatchIsFailure)]
            public string Comment { get; set; }
        }

        [Fact]
        public void RegexValidationAcceptsAndRejectsByItsStrategy()
        {
            ValidationAttributeValidator.Validate(new Login { Name = "KANZLEI_1", Comment = null });

            // A rejection names the failing property in ParamName: 1abc starts with a digit, and
            // the comment contains an apostrophe and a semicolon.
            var notMatching = Assert.Throws<ArgumentException>(() => ValidationAttributeValidator.Validate(new Login { Name = "1abc" }));
            Assert.Equal("Name", notMatching.ParamName);
            var matching = Assert.Throws<ArgumentException>(() => ValidationAttributeValidator.Validate(new Login { Name = "A", Comment = "x'; drop" }));
            Assert.Equal("Comment", matching.ParamName);
            // Both properties are null here, and Name does not allow null, so the failure is
            // ArgumentNullException rather than a pattern mismatch.
            Assert.Throws<ArgumentNullException>(() => ValidationAttributeValidator.Validate(new Login()));
        }

        [Fact]
        public void SqlBatchProgressHandlerDispatchesAndCancels()
        {
            var calls = new List<string>();
            MsSqlBatCancel cancelled = MsSqlBatCancel.None;
            // The progress callback's return value is the cancel request. It asks for
            // CancelAfterStatement when statement 2 is reported, and the handler passes that
            // request on to the last callback.
            var handler = new SqlBatchProgressHandler(
                (script, db) => calls.Add("start " + script + "@" + db),
                (script, db) => calls.Add("end " + script + "@" + db),
                (count, total, statement) => { calls.Add(count + "/" + total); return count == 2 ? MsSqlBatCancel.CancelAfterStatement : MsSqlBatCancel.None; },
                cancel => cancelled = cancel);

            handler.Report(new StartScriptProgressEvent(0f, "a.sql", "Kanzlei"));
            handler.Report(new GoBatchProgressEvent(0.5f, 1, 2, "SELECT 1", MsSqlBatCancel.None));
            // The first statement returned None, so nothing has been cancelled yet.
            Assert.Equal(MsSqlBatCancel.None, cancelled);
            handler.Report(new GoBatchProgressEvent(1f, 2, 2, "SELECT 2", MsSqlBatCancel.None));
            handler.Report(new EndScriptProgressEvent(1f, "a.sql", "Kanzlei"));

            Assert.Equal(new[] { "start a.sql@Kanzlei", "1/2", "2/2", "end a.sql@Kanzlei" }, calls);
            Assert.Equal(MsSqlBatCancel.CancelAfterStatement, cancelled);
        }

        [Fact]
        public void MaintenanceProgressHandlersDispatchTheirEvents()
        {
            var calls = new List<string>();
            // The callbacks are given in the order info, completed, progress, but the events below
            // arrive as progress, info, completed. The expected list therefore shows that each
            // event reaches the callback for its own type, not the one in the same position.
            var restore = new RestoreProgressHandler(
                (db, n, m) => calls.Add("info " + db + n + m),
                (db, n, m) => calls.Add("done " + db + n + m),
                (db, p, n, m) => calls.Add("progress " + db + p + n + m));
            restore.Report(new RestoreProgressEvent(0.5f, "K", 1, "a"));
            restore.Report(new RestoreInfoEvent(0.5f, "K", 2, "b"));
            restore.Report(new RestoreCompletedEvent(1f, "K", 3, "c"));

            var check = new CheckDatabaseProgressHandler((db, action, pDb, pAll) => calls.Add("check " + db + action + pDb + "/" + pAll));
            check.Report(new CheckDatabaseProgressEvent(0.25f, "K", "DBCC", 0.5f));
            // The check handler has no callback for a restore info event, so this report adds
            // nothing to the list.
            check.Report(new RestoreInfoEvent(0.5f, "K", 9, "ignored"));

            // In the check entry, the event's first value, 0.25, arrives as the per-database
            // progress and its last value, 0.5, as the overall progress.
            Assert.Equal(new[] { "progress K0.51a", "info K2b", "done K3c", "check KDBCC0.25/0.5" }, calls);
        }
    }
}
