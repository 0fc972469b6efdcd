using System;
using Torderel.Framework.Diagnostics.RealTimeTracing.TraceEngine;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
  internal sealed class TechnicalStatisticsElement : ITechnicalStatisticsElement, IKeyable<uint> {
    int count;

    int total;

    int noText;

    int text1;

    int text2;

    int text4;

    int text8;

    int text16;

    int text32;

    int large;

    readonly OPCodeName def;

    public TechnicalStatisticsElement(OPCodeName operation) {
      def = operation;
    }

    public uint   Operation { get { return def.OperationValue; } }
    public int    Count     { get { return count; } }
    public int    Total     { get { return total; } }
    public int    NoText    { get { return noText; } }
    public int    Text1     { get { return text1; } }
    public int    Text2     { get { return text2; } }
    public int    Text4     { get { return text4; } }
    public int    Text8     { get { return text8; } }
    public int    Text16    { get { return text16; } }
    public int    Text32    { get { return text32; } }
    public int    Large     { get { return large; } }
    public string Domain    { get { return def.DomainName; } }
    public string Application { get { return def.ApplicationName; } }
    public string Component   { get { return def.ComponentName; } }
    public string Module      { get { return def.ModuleName; } }
    public string Code        { get { return def.CodeName; } }

    public void AccountFor(ITraceElement element) {
      if (element == null) {
        throw new ArgumentNullException("element");
      }

      short textElements = element.NumberOfTextElements;
 
      count++;
      // Adds one per element on top of its text elements: an item with 3 text elements adds 4 to
      // total.
      total += (textElements + 1);
      if (textElements == 0) {noText++;    return;}
      if (textElements == 1) {text1++;     return;}
      if (textElements == 2) {text2++;     return;}
      // Buckets are ranges: 3 and 4 go to text4, 5 to 8 to text8, and above 32 to large.
      if (textElements <= 4) {text4++;     return;}
      if (textElements <= 8) {text8++;     return;}
      if (textElements <= 16){text16++;    return;}
      if (textElements <= 32){text32++;    return;}
      large++;
    }

    public uint Key {
      get {
        return def.OperationValue;
      }
    }
  }
}
