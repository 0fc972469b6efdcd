using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Torderel.Ixrenex.VVpro.Interface;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    internal class GridCell
    {
        /// <summary>
        /// Reads a public "Value" property by reflection; a missing property or a null value both
        /// give an empty string, but a null obj throws.
        /// </summary>
        public static string GetValue(Object obj)
        {
            // Has "Value" PropertyInfo
            PropertyInfo propInfoValue = obj.GetType().GetProperty("Value");
            if (propInfoValue != null)
            {
                Object propValue = propInfoValue.GetValue(obj);
                if (propValue != null)
                    return propValue.ToString();
                else
                    return string.Empty;
            }
            return string.Empty;
        }
    }


    internal class SortComparerVerguetungszeitraum : IComparer
    {
        #region IComparer Members

        public int Compare(Object x, Object y)
        {
            try
            {
                String s1 = GridCell.GetValue(x);
                String s2 = GridCell.GetValue(y);

                // Split takes each character of " bis " as a separator, not the whole word, so
                // empty entries appear; only the first and last pieces are used as start and end
                // dates.
                String[] s1Dates = s1.Split(" bis ".ToCharArray());
                String[] s2Dates = s2.Split(" bis ".ToCharArray());

                String sx = s1Dates[0];
                String sy = s1Dates[s1Dates.Count() - 1];
                String sxx = s2Dates[0];
                String syy = s2Dates[s2Dates.Count() - 1];
                // Unparseable dates become DateTime.MinValue, so empty or bad cells sort before
                // all real dates.
                DateTime x1;
                if (!DateTime.TryParse(sx, out x1))
                    x1 = DateTime.MinValue;
                DateTime y1;
                if (!DateTime.TryParse(sy, out y1))
                    y1 = DateTime.MinValue;
                DateTime x2;
                if (!DateTime.TryParse(sxx, out x2))
                    x2 = DateTime.MinValue;
                DateTime y2;
                if (!DateTime.TryParse(syy, out y2))
                    y2 = DateTime.MinValue;

                // Sorts by start date, and by end date only when the start dates are equal.
                int i = DateTime.Compare(x1, x2);
                return (i == 0) ? DateTime.Compare(y1, y2) : i;
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceException(ex, "Torderel.Ixrenex.VVpro.TraceCategory"); ;
                throw;
            }
        }

        #endregion
    }

    internal class SortComparerUebermitteltAm : IComparer
    {
        #region IComparer Members

        public int Compare(Object x, Object y)
        {
            try
            {
                String s1 = GridCell.GetValue(x);
                String s2 = GridCell.GetValue(y);

                DateTime d1;
                // Text that fails to parse becomes DateTime.MinValue, so empty or bad cells sort
                // before all real dates.
                if (!DateTime.TryParse(s1, out d1))
                    d1 = DateTime.MinValue;
                DateTime d2;
                if (!DateTime.TryParse(s2, out d2))
                    d2 = DateTime.MinValue;

                return d1.CompareTo(d2);
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceException(ex, "Torderel.Ixrenex.VVpro.TraceCategory"); ;
                throw;
            }
        }

        #endregion
    }

    internal class SortComparerBetragMitWaehrung : IComparer
    {
        #region IComparer Members

        public int Compare(Object x, Object y)
        {
            try
            {
                String s1 = GridCell.GetValue(x);
                String s2 = GridCell.GetValue(y);

                // Keeps only the text before the first space; e.g. "1234,56 EUR" compares as
                // 1234,56, parsed with the current culture.
                s1 = s1.Split(' ')[0];  // only the value without currency
                s2 = s2.Split(' ')[0];

                decimal d1;
                decimal d2;
                // Unparseable amounts become decimal.MinValue and sort first.
                if (!decimal.TryParse(s1, out d1))
                    d1 = decimal.MinValue;
                if (!decimal.TryParse(s2, out d2))
                    d2 = decimal.MinValue;

                return d1.CompareTo(d2);
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceException(ex, "Torderel.Ixrenex.VVpro.TraceCategory"); ;
                throw;
            }
        }

        #endregion
    }
}
