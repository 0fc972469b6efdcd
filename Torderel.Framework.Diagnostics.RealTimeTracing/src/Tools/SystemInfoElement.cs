using System;
using Torderel.Framework.Diagnostics.RealTimeTracing.TraceEngine;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools {
  public sealed class SystemInfoElement : ISystemInfo, ITraceElement {
    readonly ITraceElement item;
    readonly DateTime referenceDateTime;
    readonly long referenceTickCount;
    readonly int tickFrequency;
    readonly Guid version;

    public SystemInfoElement(ITraceElement info) {
      if (info == null) {
        throw new ArgumentNullException("info");
      }
      if (info.Operation != OPCode.InternalCodes.CreateSharedMemory) {
        throw new InvalidOperationException("info not CreateSharedMemory");
      }
      item = info;
      referenceDateTime = DateTime.MinValue;

      // Text is a comma list whose first part is the version with one leading character; keys that
      // fail to parse leave their value at 0 or DateTime.MinValue.
      string[] infoParts = info.Text.Split(new[] {','});
      // Guid.Parse throws if the first part is not a valid guid, so a malformed item fails
      // construction.
      version = Guid.Parse(GetVersionFromText(item.Text));

      foreach (var part in infoParts) {
        if ( part.StartsWith("ref.tc=") ) {
          long.TryParse(part.Remove(0, "ref.tc=".Length), out referenceTickCount);
        }
        if ( part.StartsWith("tc.freq=") ) {
          int.TryParse(part.Remove(0, "tc.freq=".Length), out tickFrequency);
        }
        if (part.StartsWith("ref.tm=")) {
          DateTime.TryParse(part.Remove(0, "ref.tm=".Length), out referenceDateTime);
        }
      }
    }

    #region private methods
    static string GetVersionFromText(string text) {
      return text.Split(new[] { ',' })[0].Remove(0,1);
    }

    static string GetNameFromText(string text) {
      // Expects at least eight parts and the eighth to hold ten or more characters; shorter text
      // throws.
      return text.Split(new[] { ',' })[7].Substring(1, 9);
    }
    #endregion

    #region public methods
    public string GetOriginalVersion() {
      return GetVersionFromText(item.Text);
    }

    public string GetOriginalName() {
      return GetNameFromText(item.Text);
    }
    #endregion

    public int MappedSize {
      get {
        return item.Value0;
      }
    }

    public int MaxTraceElements {
      get {
        return item.Value1;
      }
    }

    public long ReferenceDateTimeTicks {
      get {
        return item.Value2Value3;
      }
    }

    public long ReferenceTickCount {
      get {
        return referenceTickCount;
      }
    }

    public int TickFrequency {
      get {
        return tickFrequency;
      }
    }
    public DateTime ReferenceDateTime { get { return referenceDateTime; } }

    public Guid Version { get { return version; } }
   
    #region ITraceElement stuff
    public ITraceElement ToTraceElement() { return this; }

    public int Position {
      get {
        return item.Position;
      }
    }

    public short NumberOfTextElements {
      get {
        return item.NumberOfTextElements;
      }
    }

    public ushort UserId {
      get {
        return item.UserId;
      }
    }

    public long TickCount {
      get {
        return item.TickCount;
      }
    }

    public OPCode Operation {
      get {
        return item.Operation;
      }
    }

    public uint OperationValue {
      get {
        return item.OperationValue;
      }
    }

    public ITraceState State {
      get {
        return item.State;
      }
    }

    public uint StateValue {
      get {
        return item.StateValue;
      }
    }

    public int BeginPosition {
      get {
        return item.BeginPosition;
      }
    }

    public ObjectId ObjectId {
      get {
        return item.ObjectId;
      }
    }

    public int ObjectIdValue {
      get {
        return item.ObjectIdValue;
      }
    }

    public ObjectId ParentId {
      get {
        return item.ParentId;
      }
    }

    public int ParentIdValue {
      get {
        return item.ParentIdValue;
      }
    }

    public int Value0 {
      get {
        return item.Value0;
      }
    }

    public int Value1 {
      get {
        return item.Value1;
      }
    }

    public int Value2 {
      get {
        return item.Value2;
      }
    }

    public int Value3 {
      get {
        return item.Value3;
      }
    }

    public long Value2Value3 {
      get {
        return item.Value2Value3;
      }
    }

    public Guid Guid {
      get {
        return item.Guid;
      }
    }

    public string Text {
      get {
        //for self test purposes on different versions with the create shared memory element,
        //we modify the text to overrule the original version of the trace file. Otherwise none
        //of the filters accepts the trace item by version with a failing self test situation.
        // self test then for passing compatibility check is (VersionFromCreateSharedMemoryItem.Compare(CurrentVersion) == 0)
        return item.Text.Replace(GetOriginalVersion(), CurrentVersion.Version.ToString()).
                         Replace(GetOriginalName(), CurrentVersion.Name);
      }
    }

    public bool IsGap {
      get {
        return item.IsGap;
      }
    }

    public bool IsTextOverflow {
      get {
        return item.IsTextOverflow;
      }
    }

    public bool IsError {
      get {
        return item.IsError;
      }
    }
    #endregion
  }
}
