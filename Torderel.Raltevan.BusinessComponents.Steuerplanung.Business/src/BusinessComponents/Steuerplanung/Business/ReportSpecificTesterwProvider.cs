using System;

using Torderel.Raltevan.LegacyInterfaces.Gene;
using Torderel.Raltevan.SystemComponents.Gene.Interface;
using Torderel.Framework.Diagnostics;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    /// <summary>
    /// Desc: Diese Klasse implementiert Funktionalitäten, die für die Datenzugriffsobjekte (DA) benötigt werden. 
    ///       Die Funktionalitäten werden in dieser Form benötigt, um die DAs in der Anwendung an anderer Stelle wiederverwenden zu können
    /// </summary>
    public class ReportSpecificTesterwProvider : ITesterwProvider
    {
        /// <summary>
        /// Every supported variable access is forwarded to this generator, so it must be set before
        /// any of the DVAR methods is called.
        /// </summary>
        public LegacyReportGenerator LegacyReportGeneratorObject { get; set; }

        /// <summary>
        /// With this constructor no generator is set and no years are written, so the DVAR methods
        /// only work after LegacyReportGeneratorObject has been assigned.
        /// </summary>
        public ReportSpecificTesterwProvider()
        {
        }


        /// <summary>
        /// Writes the year range into the generator as soon as the provider is built, so the report
        /// variables are set before any mapping.
        /// </summary>
        public ReportSpecificTesterwProvider(int firstYear, short? countVz, LegacyReportGenerator legacyReportGenerator)
        { 
            // A generator is required, because the year variables below are written to it
            // directly.
            Guard.ArgumentNotNull(legacyReportGenerator, "legacyReportGenerator");
            LegacyReportGeneratorObject = legacyReportGenerator;

            // Column 0 of variable 150 first receives the first year; the loop below writes the
            // same value to column 0 again.
            INT_DVAR(150, 0, (short)firstYear);
            int i = 0;
            // The counter i is still 0 here, so the year count always goes to column 0 of variable
            // 514.
            INT_DVAR(514, i, (short?)countVz);
            // A null countVz makes the comparison false, so no years are written; for 2020 with a
            // count of 3, columns 0 to 2 of variable 150 receive 2020, 2021 and 2022.
            for (int j = 0; j < (short?)countVz; j++)
            {
                // The year is narrowed to short, as the integer variables of the generator hold
                // short values.
                short? year = (short)(firstYear + j);
                INT_DVAR(150, i, (short?)year);
                i++;
            }
            // Column 0 of variable 516 always receives the fixed value 2, independent of the year
            // range.
            INT_DVAR(516, 0, (short)2);
        }

        /// <summary>
        /// Only the DVAR accessors pass through to the generator; the other variable kinds of the
        /// interface throw NotImplementedException.
        /// </summary>
        public void DOUBLE_DVAR(int i, int j, double? val)
        {
            LegacyReportGeneratorObject.DOUBLE_DVAR(i, j, val);
        }

        public double? DOUBLE_DVAR(int i, int j)
        {
            return LegacyReportGeneratorObject.DOUBLE_DVAR(i, j);
        }

        public void FLOAT_DVAR(int i, int j, float? val)
        {
            LegacyReportGeneratorObject.FLOAT_DVAR(i, j, val);
        }

        public float? FLOAT_DVAR(int i, int j)
        {
            return LegacyReportGeneratorObject.FLOAT_DVAR(i, j);
        }

        public void INT_DVAR(int i, int j, short? val)
        {
            LegacyReportGeneratorObject.INT_DVAR(i, j, val);
        }

        public short? INT_DVAR(int i, int j)
        {
            return LegacyReportGeneratorObject.INT_DVAR(i, j);
        }

        public void LONG_DVAR(int i, int j, int? val)
        {
            LegacyReportGeneratorObject.LONG_DVAR(i, j, val);
        }

        public int? LONG_DVAR(int i, int j)
        {
            return LegacyReportGeneratorObject.LONG_DVAR(i, j);
        }

        public void TEXT_DVAR(int i, int j, string val)
        {
            LegacyReportGeneratorObject.TEXT_DVAR(i, j, val);
        }

        public string TEXT_DVAR(int i, int j)
        {
            return LegacyReportGeneratorObject.TEXT_DVAR(i, j);
        }

        /// <summary>
        /// From here on the NVAR, VAR, format and index members throw NotImplementedException, so a
        /// caller that uses them through ITesterwProvider fails with that exception.
        /// </summary>
        public void DOUBLE_NVAR(byte c, int i, int j, double? val)
        {
            throw new NotImplementedException();
        }

        public double? DOUBLE_NVAR(byte c, int i, int j)
        {
            throw new NotImplementedException();
        }

        public void DOUBLE_NVAR(IAnwIOTag ioTag, double? val)
        {
            throw new NotImplementedException();
        }

        public double? DOUBLE_NVAR(IAnwIOTag ioTag)
        {
            throw new NotImplementedException();
        }

        public void DOUBLE_VAR(int i, int j, double? val)
        {
            throw new NotImplementedException();
        }

        public double? DOUBLE_VAR(int i, int j)
        {
            throw new NotImplementedException();
        }

        public void FLOAT_NVAR(byte c, int i, int j, float? val)
        {
            throw new NotImplementedException();
        }

        public float? FLOAT_NVAR(byte c, int i, int j)
        {
            throw new NotImplementedException();
        }

        public void FLOAT_NVAR(IAnwIOTag ioTag, float? val)
        {
            throw new NotImplementedException();
        }

        public float? FLOAT_NVAR(IAnwIOTag ioTag)
        {
            throw new NotImplementedException();
        }

        public void FLOAT_VAR(int i, int j, float? val)
        {
            throw new NotImplementedException();
        }

        public float? FLOAT_VAR(int i, int j)
        {
            throw new NotImplementedException();
        }

        public void INT_NVAR(byte c, int i, int j, short? val)
        {
            throw new NotImplementedException();
        }

        public short? INT_NVAR(byte c, int i, int j)
        {
            throw new NotImplementedException();
        }

        public void INT_NVAR(IAnwIOTag ioTag, short? val)
        {
            throw new NotImplementedException();
        }

        public short? INT_NVAR(IAnwIOTag ioTag)
        {
            throw new NotImplementedException();
        }

        public void INT_VAR(int i, int j, short? val)
        {
            throw new NotImplementedException();
        }

        public short? INT_VAR(int i, int j)
        {
            throw new NotImplementedException();
        }

        public void LONG_NVAR(byte c, int i, int j, int? val)
        {
            throw new NotImplementedException();
        }

        public int? LONG_NVAR(byte c, int i, int j)
        {
            throw new NotImplementedException();
        }

        public void LONG_NVAR(IAnwIOTag ioTag, int? val)
        {
            throw new NotImplementedException();
        }

        public int? LONG_NVAR(IAnwIOTag ioTag)
        {
            throw new NotImplementedException();
        }

        public void LONG_VAR(int i, int j, int? val)
        {
            throw new NotImplementedException();
        }

        public int? LONG_VAR(int i, int j)
        {
            throw new NotImplementedException();
        }

        public void TEXT_NVAR(byte c, int i, int j, string val)
        {
            throw new NotImplementedException();
        }

        public string TEXT_NVAR(byte c, int i, int j)
        {
            throw new NotImplementedException();
        }

        public void TEXT_NVAR(IAnwIOTag ioTag, string val)
        {
            throw new NotImplementedException();
        }

        public string TEXT_NVAR(IAnwIOTag ioTag)
        {
            throw new NotImplementedException();
        }

        public void TEXT_VAR(int i, int j, string val)
        {
            throw new NotImplementedException();
        }

        public string TEXT_VAR(int i, int j)
        {
            throw new NotImplementedException();
        }

        public int GetTextVarLen(int index)
        {
            throw new NotImplementedException();
        }

        public int GetVariablenIndex(IAnwIOTag ioTag)
        {
            throw new NotImplementedException();
        }

        public int GetVariablenIndex(byte klasse, int nummer, byte varTyp)
        {
            throw new NotImplementedException();
        }

        public int GetMaxSpalte(byte herkunft, int nummer, byte vTyp)
        {
            throw new NotImplementedException();
        }

        public int GetMaxSpalteByVarTabIndex(int index, byte vTyp)
        {
            throw new NotImplementedException();
        }

        public int DoFormat(IAnwIOTag ioTag, ref string cstrVar)
        {
            throw new NotImplementedException();
        }

        public int UnFormat(IAnwIOTag ioTag, ref string cstrVar)
        {
            throw new NotImplementedException();
        }

        public int DoFormat_Ex(IAnwIOTag ioTag, float? val, ref string cstrVar)
        {
            throw new NotImplementedException();
        }

        public int DoFormat_Ex(IAnwIOTag ioTag, int? val, ref string cstrVar)
        {
            throw new NotImplementedException();
        }

        public int DoFormat_Ex(IAnwIOTag ioTag, string val, ref string cstrVar)
        {
            throw new NotImplementedException();
        }

        public int DoFormat_Ex(IAnwIOTag ioTag, short? val, ref string cstrVar)
        {
            throw new NotImplementedException();
        }

        public int DoFormat_Ex(IAnwIOTag ioTag, double? val, ref string cstrVar)
        {
            throw new NotImplementedException();
        }

        public int UnFormat_Ex(IAnwIOTag ioTag, ref float? val, ref string cstrVar)
        {
            throw new NotImplementedException();
        }

        public int UnFormat_Ex(IAnwIOTag ioTag, ref int? val, ref string cstrVar)
        {
            throw new NotImplementedException();
        }

        public int UnFormat_Ex(IAnwIOTag ioTag, ref string val, ref string cstrVar)
        {
            throw new NotImplementedException();
        }

        public int UnFormat_Ex(IAnwIOTag ioTag, ref short? val, ref string cstrVar)
        {
            throw new NotImplementedException();
        }

        public int UnFormat_Ex(IAnwIOTag ioTag, ref double? val, ref string cstrVar)
        {
            throw new NotImplementedException();
        }

        public int ShowVariable(IAnwIOTag pIOTag, ref string cstrVar, int aufgabe)
        {
            throw new NotImplementedException();
        }            

        /// <summary>
        /// No value is ever assigned in this class, so _Formate stays null.
        /// </summary>
        public string[] _Formate { get; }

        /// <summary>
        /// Both GENE value accessors throw NotImplementedException, like the other members that do
        /// not forward to the generator.
        /// </summary>
        public int get_GENEVal(int index)
        {
            throw new NotImplementedException();
        }

        public void set_GENEVal(int index, int val)
        {
            throw new NotImplementedException();
        }
    }
}
