using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Torderel.Framework.Diagnostics.RealTimeTracing.TraceEngine;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools {
  /// <summary>
  /// Holds a trace read in batches; each ReadTrace call appends elements after the ones already
  /// read and only updates statistics, scopes and users for the new range.
  /// </summary>
  public abstract class StreamContext : ContextBase {
    #region fields
    /// <summary>
    /// Keyed by the begin position of a scope; every element whose begin position is that key is
    /// collected here, including the begin element itself.
    /// </summary>
    readonly IDictionary<int, List<IUITraceElement>>   scopes   = new Dictionary<int, List<IUITraceElement>>();
    readonly ISortableKeyedList<uint, IStatisticsElement>              stats    = new SortableKeyedList<uint, IStatisticsElement>(StatisticsElementComparer.Natural);
    readonly ISortableKeyedList<uint, ITechnicalStatisticsElement>     tech     = new SortableKeyedList<uint, ITechnicalStatisticsElement>(TechnicalStatisticsElementComparer.Natural);
    readonly ISortableKeyedList<int, IUserInfo>        users    = new SortableKeyedList<int, IUserInfo>(UserInfoElementComparer.Natural);
    readonly ISortableKeyedList<int, IUITraceElement>              trace    = new SortableKeyedList<int, IUITraceElement>(UITraceElementComparer.Natural);
    readonly ISortableKeyedList<long, ITextStatisticsElement>          texts    = new SortableKeyedList<long, ITextStatisticsElement>(TextStatisticsElementComparer.Natural);
    /// <summary>
    /// Hidden elements are kept apart from the trace and from all statistics; GetTraceContent
    /// merges them back by position.
    /// </summary>
    readonly ISortableKeyedList<int, IUITraceElement> hidden = new SortableKeyedList<int, IUITraceElement>(UITraceElementComparer.Natural);
    #endregion

    #region construction
    /// <summary>
    /// Init must run before any read, because ReadTrace relies on the filters and the blacklist it
    /// creates.
    /// </summary>
    internal StreamContext(bool showHidden) {
      this.showHidden = showHidden;
      Init();
    }
    #endregion

    #region methods
    #region Trace Read Methods
    /// <summary>
    /// Reads the trace into list, stats, users, and texts.
    /// </summary>
    /// <param name="reader">An IEnumerable&lt;ITraceElement&gt; that returns the trace.</param>
    /// <returns>The position of the last trace element processed.</returns>
    protected virtual int ReadTrace(IEnumerable<ITraceElement> reader) {
      int maxTracePosition;
      // suppress event handling
      using (SupportUpdate.UpdateScope(Trace)) {
        long refTicks;
        int start;
        var replacedUsers = new Dictionary<ushort, int>();
        // The order matters: process ids are fixed up for replaced users first, so the statistics
        // pass sees the final user info for each new element.
        maxTracePosition = ReadTrace(reader, replacedUsers, out start, out refTicks);
        UpdateUserReplacements(start, refTicks, replacedUsers);
        UpdateStatistics(start, refTicks);
      } // end update scope
      return maxTracePosition;
    }

    void Init() {
      // CreateSharedMemory and AddUser items are consumed as infrastructure and never reach the
      // trace list.
      sysInfoFilter = new OPCodeFilter((uint)OPCode.InternalCodes.CreateSharedMemory, OPCodeScope.Code);
      addUserFilter = new OPCodeFilter((uint)OPCode.InternalCodes.AddUser,            OPCodeScope.Code);
      blacklist = new OPCodeFilterCollection {
        new OPCodeFilter((uint)OPCode.InternalCodes.Statistics, OPCodeScope.Code),
        new OPCodeFilter((uint)OPCode.InternalCodes.SystemInfo, OPCodeScope.Code),
        new OPCodeFilter((uint)OPCode.InternalCodes.Gap,        OPCodeScope.Code),
        new OPCodeFilter((uint)OPCode.InternalCodes.Version,    OPCodeScope.Code),
      };
      stats.Sort();
      users.Sort();
    }

    int ReadTrace(IEnumerable<ITraceElement> reader, IDictionary<ushort, int> replacedUsers, out int start, out long refTicks) {
      // Starts from the last batch's end so that an empty reader returns the previous maximum
      // unchanged.
      int maxTracePosition = MaxTracePosition;
      refTicks = sysInfo == null ? 0 : sysInfo.ReferenceDateTimeTicks;
      start = Trace.Count;
      // Gap of the first new element is measured from the last element of the previous batch, or
      // from tick 0 on the first read.
      long prev = start > 0 ? Trace[start - 1].TickCount : 0;
      // When the list is in natural order, appending at the end keeps it sorted without a search;
      // otherwise Add places the element by its comparer.
      bool trustOrder = this.Trace.IsNaturallySorted;
      foreach (ITraceElement item in reader) {
        maxTracePosition = item.Position;
        ushort userId = item.UserId;
        uint operationValue = item.OperationValue;
        ITraceState state = item.State;
        // For a scope begin the element is its own begin, so beginPos equals the item position and
        // no duration is computed for it.
        int beginPos = state.IsScopeBegin ? maxTracePosition : item.BeginPosition;

        // Infrastructure items are handled before the blacklist and position checks, so shared
        // memory and user registration are seen even in already read ranges.
        if (IsInfrastructureItemHandeled(item, operationValue, userId, replacedUsers, ref refTicks)) {
          continue;
        }
        // filter out totally unnecessary items
        if (blacklist.Match(operationValue)) {
          continue;
        }
        //we have already read those items.  Useless to duplicate the analysis
        if (maxTracePosition <= MaxTracePosition) {
          continue; //simply skip
        }

        if (!this.ShowHidden && state.IsHidden) {
          // handle this item from possible hiding as if it were handled as the regular item, but without adding to any regular list.
          hidden.Insert(hidden.Count, new UITraceElement(item, null, -1, null, -1));
          continue;
        }

        OPCodeName def = GetOpcodeName(operationValue);
        IUserInfo thread = GetUserInfoElement(userId, item, refTicks);
        string strItemState = GetItemState(state);
        var element = new UITraceElement(item, def, thread.ProcessId, strItemState, refTicks);

        if (state.IsSimple) {
          // simple element, has a duration, but is closed immideatly
          CalcDuration(element);
        }
        else if (beginPos != maxTracePosition && beginPos != 0 && !state.IsScopeExtra) {
          // remember beginPosition differs for non-scopes and might not be valid at all
          CalcDuration(element, beginPos);
        }

        // Gap is computed for every kept element, including those without a duration; hidden and
        // skipped items do not move prev.
        prev = CalcGap(element, prev);

        if (trustOrder) {
          Trace.Insert(Trace.Count, element);
        }
        else {
          Trace.Add(element);
        }
      } // end for each item in reader
      return maxTracePosition;
    }

    void UpdateUserReplacements(int start, long refTicks, IDictionary<ushort, int> replacedUsers) {
      if (replacedUsers.Count == 0) {
        return;
      }
      // Walks only the elements appended in this read, from start to the current count.
      for (int i = Trace.Count, j = start; j < i; j++) {
        var element = Trace[j] as UITraceElement;
        ITraceElement baseItem = element.ToTraceElement();
        int pos = baseItem.Position;
        ushort userId = baseItem.UserId;
        int replacingRecordPos;
        if (!replacedUsers.TryGetValue(userId, out replacingRecordPos)) {
          continue;
        }
        // Once an element lies past the AddUser record that replaced this user, later elements
        // already got the real user info when read, so the user needs no more fixing.
        if (pos > replacingRecordPos) {
          replacedUsers.Remove(userId);
        }
        else {
          // replace ProcessId
          element.ProcessId = GetUserInfoElement(userId, baseItem, refTicks).ProcessId;
        }
        // no more replacements
        if (replacedUsers.Count == 0) {
          break;
        }
      }
    }

    void UpdateStatistics(int start, long refTicks) {
      using (SupportUpdate.UpdateScope(texts)) {
        using (SupportUpdate.UpdateScope(stats)) {
          using (SupportUpdate.UpdateScope(tech)) {
            using (SupportUpdate.UpdateScope(users)) {
              // Every new element is counted once here; CalcDuration may already have re-accounted
              // an older begin element whose scope closed in this batch.
              for (int i = Trace.Count, j = start; j < i; j++) {
                IUITraceElement element = Trace[j];
                ITraceElement baseItem = element.ToTraceElement();
                int pos = baseItem.Position;
                ITraceState state = baseItem.State;
                // Simple items and scope begins form their own scope key; other items join the
                // scope of their begin position.
                int beginPos = state.IsSimple ? pos : state.IsScopeBegin ? pos : baseItem.BeginPosition;

                ushort userId = baseItem.UserId;
                OPCodeName def = element.ToOPCodeName();

                List<IUITraceElement> scope    = GetScope(beginPos);
                IStatisticsElement     df       = GetStatisticsElement(def);
                ITechnicalStatisticsElement ops      = GetTechnicalStatisticsElement(def);
                IUserInfo              user     = GetUserInfoElement(userId, baseItem, refTicks);
                ITextStatisticsElement txts     = GetTextStatisticsElement(def, baseItem.Text);

                user.AccountFor(baseItem);
                ops.AccountFor(baseItem);
                df.AccountFor(element);
                if (txts != null) {
                  txts.AccountFor(element);
                }
                if (scope != null) {
                  scope.Add(element);
                }
              } // end for each item in trace
            } 
          }
          
        }

      } 
    }

    /// <summary>
    /// Ticks are 100 ns units, so dividing by 10 gives microseconds: 1,250 ticks apart gives a gap
    /// of 125.
    /// </summary>
    static long CalcGap(UITraceElement current, long prev) {
      long cur = current.TickCount;                      // time in ticks since media creation
      current.GapDuration = (cur - prev) / 10; // difference to last item in micro seconds
      return cur;
    }

    /// <summary>
    /// A simple item stores its own start ticks in Value2Value3, so its duration is its tick count
    /// minus that value, in microseconds.
    /// </summary>
    static void CalcDuration(UITraceElement silent) {
      ITraceElement item = silent.ToTraceElement();
      silent.Duration = (silent.TickCount - item.Value2Value3) / 10;
      silent.IsClosed = true;
    }

    /// <summary>
    /// Closes a scope by finding its begin element in the trace; if the begin is not in the list,
    /// both stay open and no duration is set.
    /// </summary>
    void CalcDuration(UITraceElement element, int beginPos) {
      int index = Trace.IndexOfKey(beginPos);
      if (index < 0) {
        return;
      }
      var start = (UITraceElement)Trace[index];

      // the TickCount is used for Duration calculation and should be valid here
      long duration = (element.TickCount - start.TickCount) / 10;

      // A begin at or before the previous maximum was counted in an earlier batch, so it is taken
      // out of the statistics, changed, and counted again to keep timed and missing counts
      // consistent.
      if (beginPos <= MaxTracePosition) {
        // the start element has already been accounted for, so its statistics are corrected
        IStatisticsElement df = GetStatisticsElement(start.ToOPCodeName());
        df.UnAccountFor(start);
        start.Duration = duration;
        start.IsClosed = true;
        df.AccountFor(start);
      }
      else {
        start.Duration = duration;
        start.IsClosed = true;
      }
      element.Duration = duration;
      element.IsClosed = true;
    }

    /// <summary>
    /// A user seen before its AddUser item gets a placeholder so that statistics can still be kept;
    /// AddUser later swaps it for the real info.
    /// </summary>
    IUserInfo GetUserInfoElement(int userId, ITraceElement item, long refTicks) {
      IUserInfo thread;
      if (users.TryGetValue(userId, out thread)) {
        return thread;
      }
      thread = new ReplacementUserInfoElement(item, refTicks);
      users.Add(thread);
      return thread;
    }

    ITextStatisticsElement GetTextStatisticsElement(OPCodeName def, string text) {
      // Empty or null text is not counted in the text statistics.
      if (string.IsNullOrEmpty(text)) {
        return null;
      }
      ITextStatisticsElement element;
      long key = TextStatisticsElement.CalculateHashValue(def, text);
      if (texts.TryGetValue(key, out element)) {
        return element;
      }
      element = new TextStatisticsElement(def, text);
      texts.Add(element);
      return element;
    }

    ITechnicalStatisticsElement GetTechnicalStatisticsElement(OPCodeName def) {
      ITechnicalStatisticsElement element;
      if (tech.TryGetValue(def.OperationValue, out element)) {
        return element;
      }
      element = new TechnicalStatisticsElement(def);
      tech.Add(element);
      return element;
    }

    IStatisticsElement GetStatisticsElement(OPCodeName def) {
      IStatisticsElement element;
      if (stats.TryGetValue(def.OperationValue, out element)) {
        return element;
      }
      element = new StatisticsElement(def);
      stats.Add(element);
      return element;
    }

    string GetItemState(ITraceState state) {
      string text;
      uint key = TraceState.GetStateValue(state);
      if (States.TryGetValue(key, out text)) {
        return text;
      }
      text = TraceState.GetStateText(state);
      States.Add(key, text);
      return text;
    }

    OPCodeName GetOpcodeName(uint operation) {
      OPCodeName df;
      if (opcodes.TryGetValue(operation, out df)) {
        return df;
      }
      df = opcodes.Create(operation, OPCodeScope.Code);
      opcodes.Add(df);
      return df;
    }

    /// <summary>
    /// Position 0 means no scope, so null is returned and nothing is collected.
    /// </summary>
    List<IUITraceElement> GetScope(int beginPos) {
      if (beginPos == 0) {
        return null;
      }
      List<IUITraceElement> scope;
      if (scopes.TryGetValue(beginPos, out scope)) {
        return scope;
      }
      scope = new List<IUITraceElement>();
      scopes.Add(beginPos, scope);
      return scope;
    }

    List<IUserInfo> GetThreads(int process) {
      return UserInfos.Where(ui => ui.ProcessId == process).ToList();
    }

    OPCodeFilter sysInfoFilter;

    OPCodeFilter addUserFilter;

    /// <summary>
    /// Handle infrastructure trace elements 
    ///   handles internal producer trace item  CreateSharedMemory, to provide access to media meta information
    ///   handles internal producer trace items AddUser, to register threads
    /// </summary>
    /// <param name="item">The trace element to inspect.</param>
    /// <param name="operationValue">The operation containing to the tarce element.</param>
    /// <param name="userId">The user id of the trace element.</param>
    /// <param name="replacedUsers">If a thread is registered with an internal producer code,
    /// any following trace items suppose that this user is alive and refer by other operation codes before an internal producer code is found.
    /// </param>
    /// <param name="refTicks">The reference ticks, updated by a CreateSharedMemory item.</param>
    /// <returns>true if the item has been processed, otherwise false to mean the item should not be handeled normaly</returns>
    bool IsInfrastructureItemHandeled(ITraceElement item, uint operationValue, ushort userId, IDictionary<ushort, int> replacedUsers, ref long refTicks) {

      if (sysInfoFilter.Match(operationValue)) {
        sysInfo = new SystemInfoElement(item);
        refTicks = sysInfo.ReferenceDateTimeTicks;
        return true;
      }

      if (addUserFilter.Match(operationValue)) {
        // A user added for the first time gets real info directly; an existing real entry is left
        // as is, and only a placeholder is replaced.
        int index = UserInfos.IndexOfKey(userId);
        if (index < 0) {
          UserInfos.Add(new UserInfoElement(item, refTicks));
        }
        else {
          var replacement = UserInfos[index] as ReplacementUserInfoElement;
          if (replacement != null) {
            ((IList<IUserInfo>)UserInfos)[index] = new UserInfoElement(item, refTicks, replacement);
            // Records the AddUser position so that elements read before it get the real process id
            // afterwards.
            replacedUsers[userId] = item.Position;
          }
        }
        return true;
      }

      return false;
    }

    private ISystemInfo sysInfo;
    private OPCodeFilterCollection blacklist;
    private readonly bool showHidden;
    private OPCodeNameCollection opcodes;
    #endregion

    #region public interface
    #region read trace
    #region property
    #region exposed
    /// <summary>
    /// Gets the number of elements in the Trace list.
    /// </summary>
    /// <value>The Trace list size.</value>
    public override int TraceCount {
      get {
        return Trace.Count;
      }
    }

    public override ISortableKeyedList<int, IUITraceElement> Trace {
      get {
        return trace;
      }
    }

    public int MaxTracePosition {
      get;
      protected set;
    }

    public override ISortableKeyedList<int, IUserInfo> UserInfos {
      get {
        return users;
      }
    }

    public override ISystemInfo SystemInfo {
      get {
        return sysInfo;
      }
    }

    // these are filled for both sides from their available data
    public override ISortableKeyedList<uint, IStatisticsElement> Statistics {
      get {
        return stats;
      }
    }

    public override ISortableKeyedList<uint, ITechnicalStatisticsElement> TechInfos {
      get {
        return tech;
      }
    }

    public override ISortableKeyedList<long, ITextStatisticsElement> TextInfos {
      get {
        return texts;
      }
    }
    #endregion
    #region protected
    public OPCodeNameCollection OPCodes {
      get {
        // Falls back to the base collection while no collection has been set here.
        return opcodes ?? base.OPCodes;
      }
      protected set {
        opcodes = value;
      }
    }
    #endregion
    #region both calculate from available stream of trace items
    public override bool ShowHidden { get { return showHidden; } }
    #endregion
    #endregion
    #endregion

    #region tool methods
    /// <summary>
    /// Merges trace and hidden lists by position; on equal positions the hidden element comes
    /// first. Both lists must be sorted by position for the merge to keep order.
    /// </summary>
    public override IEnumerable<IUITraceElement> GetTraceContent() {
      using (IEnumerator<IUITraceElement> traceEnumerator = Trace.GetEnumerator()) {
        using (IEnumerator<IUITraceElement> hiddenEnumerator = hidden.GetEnumerator()) {
          bool traceHasItems  = traceEnumerator.MoveNext();
          bool hiddenHasItems = hiddenEnumerator.MoveNext();

          //walk through both if any has left items
          while (traceHasItems || hiddenHasItems) {
            if (traceHasItems && hiddenHasItems) {
              //if both still have left items, unify them
              IUITraceElement curTraceElement  = traceEnumerator.Current;
              IUITraceElement curHiddenElement = hiddenEnumerator.Current;
              if (curTraceElement.Position < curHiddenElement.Position) {
                yield return curTraceElement;
                traceHasItems  = traceEnumerator.MoveNext();
              }
              else {
                yield return curHiddenElement;
                hiddenHasItems = hiddenEnumerator.MoveNext();
              }
            }
            else if (traceHasItems) {
              //trace has left items, but hidden hasn't.  yield the last ones
              yield return traceEnumerator.Current;
              traceHasItems = traceEnumerator.MoveNext();
            }
            else {
              //hidden has left items, but trace hasn't.  yield the last ones
              yield return hiddenEnumerator.Current;
              hiddenHasItems = hiddenEnumerator.MoveNext();
            }
          } //end while there are unprocessed elements
        }
      }
    }

    public override void Save(Stream output, IEnumerable<IUITraceElement> list) {
      if (output == null) {
        throw new ArgumentNullException("output");
      }
      if (!output.CanWrite) {
        throw new ArgumentException("output stream not writable");
      }

      // System info and real user registrations are written before the elements so that a reader
      // finds the meta data and threads first; placeholders are left out because they cannot
      // convert to a trace element.
      Action writeSystemInfo = () => {
        if (SystemInfo == null) {
          return;
        }
        byte[] buffer = TraceElementBinaryFormatter.GetBytes(SystemInfo.ToTraceElement());
        output.Write(buffer, 0, buffer.Length);
      };

      Action writeUserAdds = () => {
        foreach (var buffer in UserInfos.Where(item => !(item is ReplacementUserInfoElement)).Select(item => item.ToTraceElement()).Select(TraceElementBinaryFormatter.GetBytes)) {
          output.Write(buffer, 0, buffer.Length);
        }
      };

      Action streamCloser = () => { };

      Action<ITraceElement> streamer = e => {
        byte[] buffer = TraceElementBinaryFormatter.GetBytes(e);
        output.Write(buffer, 0, buffer.Length);
      };

      writeSystemInfo();
      writeUserAdds();
      // Elements that convert to null are not written.
      foreach (var element in from utei in list select utei.ToTraceElement() into item where item != null select item) {
        streamer(element);
      }
      streamCloser();
    }
 
    /// <summary>
    /// Finds the items of a scope.
    /// </summary>
    /// <param name="member">A trace item that is part of the scope.</param>
    /// <returns>An IList&lt;IUITraceElement&gt; containing all trace items of the scope, including the ending item.</returns>
    public override IList<IUITraceElement> FindTraceScopeMembers(IUITraceElement member) {
      // Sorts the shared scope list in place, so callers see the stored list and not a copy; null
      // when the item belongs to no scope.
      List<IUITraceElement> scope = GetScope(member.GetBeginPosition());
      if (scope != null) {
        scope.Sort(UITraceElementComparer.Natural);
      }
      return scope;
    }

    /// <summary>
    /// Finds the threads (UserInfoElement) of the process associated with the given trace item.
    /// </summary>
    /// <param name="member">A trace item.</param>
    /// <returns>An IList&lt;IUserInfo&gt; containing all UserInfos associated with the process to witch the trace item belongs.</returns>
    public override IList<IUserInfo> FindThreads(IUITraceElement member) {
      if (member == null) {
        throw new ArgumentNullException("member");
      }
      // Looks up the user of the item by id; the process id of that user selects all threads with
      // the same process.
      List<IUserInfo> threads = GetThreads(UserInfos[UserInfos.IndexOfKey(member.UserId)].ProcessId);
      if (threads.Any()) {
        threads.Sort(UserInfoElementComparer.Natural);
      }
      return threads;
    }

    public void RemoveTraceElement(IUITraceElement element) {
      Trace.Remove(element);
      hidden.Remove(element);
      // Drops the whole scope keyed by the element's begin position, not only the element.
      scopes.Remove(element.GetBeginPosition());
    }

    public void Clear() {
      Trace.Clear();
      hidden.Clear();
      scopes.Clear();
    }

    #endregion
    #endregion
    #endregion
  }
}
