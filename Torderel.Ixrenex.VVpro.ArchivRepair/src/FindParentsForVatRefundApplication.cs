using System;
using System.Collections.Generic;
using Torderel.Ixrenex.VVpro.ArchivRepair.Interface;
using Torderel.Ixrenex.VVpro.Data;
using Torderel.Framework.Data.DataObjects;

namespace Torderel.Ixrenex.VVpro.ArchivRepair
{
    /// <summary>
    /// Finds the archived refund applications that a given correction application most likely
    /// corrects, trying one query strategy after another until one returns rows.
    /// </summary>
    public class FindParentsForVatRefundApplication
    {
        #region Fileds
        private IDataManagerArchivTarget _archivDataManager;
        private IVATRefundApplication _childApplication;
        #endregion Fileds

        #region Constructor
        public FindParentsForVatRefundApplication(IDataManagerArchivTarget archivDataManager, IVATRefundApplication childApplication)
        {
            _archivDataManager = archivDataManager;
            _childApplication = childApplication;
        }
        #endregion Constructor

        #region Methods
        /// <summary>
        /// Returns the stored applications that this correction may correct. An empty list means
        /// either that the child has no reference number or that no strategy found a candidate.
        /// </summary>
        public IList<IVATRefundApplication> GetPossibleParents()
        {
            IList<IVATRefundApplication> relevantRefundApplications = new List<IVATRefundApplication>();
            if (!IsValidCorrectionApplication())
            {
                return relevantRefundApplications;
            }

            // The strategies run from the most specific match to the broadest, and the first one
            // that finds any rows wins. Reordering them changes which candidates are returned.
            if (SameReferenceNumber_Strategy(out relevantRefundApplications))
            {
                return relevantRefundApplications;
            }

            if (SameRefundPeriod_Strategy(out relevantRefundApplications))
            {
                return relevantRefundApplications;
            }

            if (SameStartRefundPeriod_Strategy(out relevantRefundApplications))
            {
                return relevantRefundApplications;
            }

            if (SameEndRefundPeriod_Strategy(out relevantRefundApplications))
            {
                return relevantRefundApplications;
            }

            if (OverlappingRefundPeriod_Strategy(out relevantRefundApplications))
            {
                return relevantRefundApplications;
            }

            // This is the last fallback, so its result is returned whether or not it found
            // anything.
            SameCountry_Strategy(out relevantRefundApplications);

            return relevantRefundApplications;
        }

        private bool SameCountry_Strategy(out IList<IVATRefundApplication> parentRefundApplications)
        {
            parentRefundApplications = new List<IVATRefundApplication>();

            string whereClause = string.Empty;

            whereClause += "IdCountryISOCode = '" + EscapeSqlValue(_childApplication.IdCountryIsoCode) + "'";
            // The "s" format writes a sortable timestamp such as 2020-03-15T10:30:00, with no time
            // zone and no fractional seconds. This line throws if SentDateTime has no value.
            whereClause += " AND SentDateTime < '" + _childApplication.SentDateTime.Value.ToString("s") + "'";
            // Without this condition the child's own archived row would match and be offered as
            // its own parent.
            whereClause += " AND IdVATRefundApplication != " + _childApplication.IdVatRefundApplication;

            return ReadFromDB(ref parentRefundApplications, whereClause);
        }

        private bool OverlappingRefundPeriod_Strategy(out IList<IVATRefundApplication> parentRefundApplications)
        {
            parentRefundApplications = new List<IVATRefundApplication>();

            string whereClause = string.Empty;
            whereClause += "IdCountryISOCode = '" + EscapeSqlValue(_childApplication.IdCountryIsoCode) + "'";
            // A parent counts as overlapping when its period end falls inside the child's period,
            // both bounds inclusive; for a child running from 1 January to 30 June, a parent
            // ending on 31 March matches.
            whereClause += " AND RefundPeriod_End between '" + _childApplication.RefundPeriodStart.Value.ToString("s") + "'";
            whereClause += " AND '" + _childApplication.RefundPeriodEnd.Value.ToString("s") + "'";
            whereClause += " AND SentDateTime < '" + _childApplication.SentDateTime.Value.ToString("s") + "'";
            whereClause += " AND IdVATRefundApplication != " + _childApplication.IdVatRefundApplication;

            if (ReadFromDB(ref parentRefundApplications, whereClause))
            {
                return true;
            }
            else
            {
                // Reached only when the end-date query returned no rows, so the list is still
                // empty; the retry instead matches parents whose period start falls inside the
                // child's period.
                parentRefundApplications.Clear();
                whereClause = string.Empty;

                whereClause += "IdCountryISOCode = '" + EscapeSqlValue(_childApplication.IdCountryIsoCode) + "'";
                whereClause += " AND RefundPeriod_Start between '" + _childApplication.RefundPeriodStart.Value.ToString("s") + "'";
                whereClause += " AND '" + _childApplication.RefundPeriodEnd.Value.ToString("s") + "'";
                whereClause += " AND SentDateTime < '" + _childApplication.SentDateTime.Value.ToString("s") + "'";
                whereClause += " AND IdVATRefundApplication != " + _childApplication.IdVatRefundApplication;
                return ReadFromDB(ref parentRefundApplications, whereClause);
            }
        }

        private bool SameEndRefundPeriod_Strategy(out IList<IVATRefundApplication> parentRefundApplications)
        {
            parentRefundApplications = new List<IVATRefundApplication>();

            string whereClause = string.Empty;
            whereClause += "IdCountryISOCode = '" + EscapeSqlValue(_childApplication.IdCountryIsoCode) + "'";
            // This line throws if RefundPeriodEnd has no value.
            whereClause += " AND RefundPeriod_End = '" + _childApplication.RefundPeriodEnd.Value.ToString("s") + "'";
            whereClause += " AND SentDateTime < '" + _childApplication.SentDateTime.Value.ToString("s") + "'";
            whereClause += " AND IdVATRefundApplication != " + _childApplication.IdVatRefundApplication;

            return ReadFromDB(ref parentRefundApplications, whereClause);
        }

        private bool SameStartRefundPeriod_Strategy(out IList<IVATRefundApplication> parentRefundApplications)
        {
            parentRefundApplications = new List<IVATRefundApplication>();

            string whereClause = string.Empty;
            whereClause += "IdCountryISOCode = '" + EscapeSqlValue(_childApplication.IdCountryIsoCode) + "'";
            // This line throws if RefundPeriodStart has no value.
            whereClause += " AND RefundPeriod_Start = '" + _childApplication.RefundPeriodStart.Value.ToString("s") + "'";
            whereClause += " AND SentDateTime < '" + _childApplication.SentDateTime.Value.ToString("s") + "'";
            whereClause += " AND IdVATRefundApplication != " + _childApplication.IdVatRefundApplication;

            return ReadFromDB(ref parentRefundApplications, whereClause);
        }

        private bool SameRefundPeriod_Strategy(out IList<IVATRefundApplication> parentRefundApplications)
        {
            parentRefundApplications = new List<IVATRefundApplication>();

            string whereClause = string.Empty;
            // Every period-based strategy limits candidates to the child's country and to
            // applications sent before the child.
            whereClause += "IdCountryISOCode = '" + EscapeSqlValue(_childApplication.IdCountryIsoCode) + "'";
            whereClause += " AND RefundPeriod_Start = '" + _childApplication.RefundPeriodStart.Value.ToString("s") + "'";
            whereClause += " AND RefundPeriod_End = '" + _childApplication.RefundPeriodEnd.Value.ToString("s") + "'";
            whereClause += " AND SentDateTime < '" + _childApplication.SentDateTime.Value.ToString("s") + "'";
            whereClause += " AND IdVATRefundApplication != " + _childApplication.IdVatRefundApplication;

            return ReadFromDB(ref parentRefundApplications, whereClause);
        }

        private bool SameReferenceNumber_Strategy(out IList<IVATRefundApplication> parentRefundApplications)
        {
            parentRefundApplications = new List<IVATRefundApplication>();

            // This is the only strategy without a country or send-time filter, so a match here can
            // come from any country and be sent at any time.
            string whereClause = "ReferenceNumber = '" + EscapeSqlValue(_childApplication.ReferenceNumber) + "'";
            whereClause += " AND IdVATRefundApplication != " + _childApplication.IdVatRefundApplication;
            return ReadFromDB(ref parentRefundApplications, whereClause);
        }

        private static string EscapeSqlValue(string value)
        {
            // Doubling each single quote keeps a value such as O'Brien inside its string literal.
            // A null input stays null, and concatenating it leaves an empty string between the
            // quotes.
            return value == null ? null : value.Replace("'", "''");
        }

        private bool ReadFromDB(ref IList<IVATRefundApplication> parentRefundApplications, string whereClause)
        {
            IList<IVATRefundApplication> result = _archivDataManager.ReadAntraegeFilter(whereClause);
            // The out list is replaced only when rows come back, so an empty query result leaves
            // the caller's fresh empty list in place.
            if (result.Count > 0)
            {
                parentRefundApplications = result;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// An application without a reference number is not treated as a correction, so no parent
        /// search runs for it.
        /// </summary>
        private bool IsValidCorrectionApplication()
        {
            if (string.IsNullOrEmpty(_childApplication.ReferenceNumber))
            {
                return false;
            }
            return true;
        }
        #endregion Methods
    }
}
