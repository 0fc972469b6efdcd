using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
// ReSharper disable PossibleNullReferenceException

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    public sealed class RttTimerManager
    {
        #region Feields
        //All saved setting-timers
        private readonly List<RttPerfAnalyzerConfigurationRttPerfTimerDefinition> myRttPerfAnalyzerConfiguration;

        //Timers wich are observing the trace-stream but are not yet found because of missing timer-object
        private List<RttTimerProperties> activeTimers = new List<RttTimerProperties>();

        //All available RttPerformanceTimer templates by order
        private readonly List<RttTimerProperties> performanceTimerProperties;

        //All available CompositedTimer templates
        private readonly List<CompositedTimer> compositedTemplates;

        //all active composited timers
        private List<CompositedTimer> activeCompositedTimers;
        private OPCodeFilterCollection whitelist;
        private Stopwatch removeTimer = new Stopwatch();
        private readonly Dictionary<int, List<RttTimerProperties>> averageTimers = new Dictionary<int, List<RttTimerProperties>>(); 

        internal static Dictionary<int, RttTimerProcess> AppsProperties = new Dictionary<int, RttTimerProcess>();

        // Dictionary mit Default-ExeName zu ProcessId
        internal static Dictionary<int, Tuple<string, string>> DefaultExename = new Dictionary<int, Tuple<string, string>>();

        private static int timerIdCounter;
        #endregion

        internal MmrbContext context;

        public event EventHandler<RttTimerEventArgs> NewPerformanceTimerEvent;

        public RttTimerManager()
        {
            performanceTimerProperties = new List<RttTimerProperties>();
            myRttPerfAnalyzerConfiguration = new List<RttPerfAnalyzerConfigurationRttPerfTimerDefinition>();
            compositedTemplates = new List<CompositedTimer>();
            activeCompositedTimers = new List<CompositedTimer>();
            InitializeWhiteList();
        }

        /// <summary>
        /// This must follow SetConfig. Only templates added by then get their codes into the
        /// filter, and the context is built from that filter.
        /// </summary>
        public void CreateFilter()
        {
            foreach (var tracePoint in performanceTimerProperties.SelectMany(timer => timer.TracePoints))
            {
                try
                {
                    if (tracePoint.ConfigTracePoint != null)
                        whitelist.Add(new OPCodeFilter(tracePoint.ConfigTracePoint.CodeId, OPCodeScope.Code));
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
            // Each call creates a new context. The whitelist keeps all codes added before.
            context = RttTraceManager.CreateContext(whitelist);
        }

        public void SearchForNewTimers(int timeoutMilliseconds)
        {
            if (context == null) return;
            var watch = new Stopwatch();
            if (!removeTimer.IsRunning) removeTimer.Start();
            watch.Start();
            // Entries collected before this window are dropped, so only traces from this call are
            // evaluated.
            context.Clear();
            do
            {
                context.Refresh();
                Thread.Sleep(50);
            } while (watch.ElapsedMilliseconds <= timeoutMilliseconds);
            watch.Stop();
            if (context.Trace.Any())
            {
                foreach (var traceElement in context.Trace)
                {
                    EvaluateTraceEntries(traceElement);
                }
            }
            context.Clear();
            // TextInfos is cleared after each window, while UserInfos is kept for process name
            // lookups.
            context.TextInfos.Clear();
            // Cleanup of ended processes and expired timers runs at most once per 15 minutes, and
            // only on a call that follows that interval.
            if (removeTimer.ElapsedMilliseconds >= 900000) // 900000 ms = 15 min
            {
                RemoveOldApps();
                RemoveObsoleteTimers();
                // A new Stopwatch is not started here. The next call restarts it at line 78.
                removeTimer = new Stopwatch();
            }
        }

        public void SetConfig(RttPerfAnalyzerConfiguration config)
        {
            if (config == null) throw new ArgumentNullException(nameof(config));

            if (config.RttPerfTimerDefinition != null)
            {
                foreach (RttPerfAnalyzerConfigurationRttPerfTimerDefinition configuration in config.RttPerfTimerDefinition)
                {
                    Initialize(configuration);
                }
            }
        }
        private void Initialize(RttPerfAnalyzerConfigurationRttPerfTimerDefinition definition)
        {
            if (definition == null) throw new ArgumentNullException(nameof(definition));

            if (definition.ConfigurationTracePoint != null)
            {
                AddItemToRttPerformanceTimerList(
                    FillTracePoints(definition.ConfigurationTracePoint),
                    definition.MaxDuration,
                    definition.ThreadAffinity,
                    definition.TimerParameter,
                    definition.Name,
                    definition.TimerType,
                    timerIdCounter,
                    definition.InteractionCategory,
                    definition.Average,
                    definition.ReportTimer,
                    definition.GlobalTimer,
                    definition.AverageTime,
                    definition.AverageCounter);
                // The shared static counter gives each timer an id. Composited templates reuse the
                // current value without incrementing it, so they can share an id with the next
                // timer.
                timerIdCounter++;
                myRttPerfAnalyzerConfiguration.Add(definition);
            }
            else if (definition.CompositedTimer != null && definition.CompositedTimer.Any())
            {
                AddToCompositedTemplates(definition);
            }
        }

        private void AddToCompositedTemplates(RttPerfAnalyzerConfigurationRttPerfTimerDefinition definition)
        {
            RttTimerProperties compositedTimerTemplate = new RttTimerProperties(
            definition.MaxDuration,
            new[] { new RttTracePoint(null, 0) },
            definition.ThreadAffinity,
            definition.Name,
            null,
            null,
            definition.TimerType,
            timerIdCounter,
            definition.InteractionCategory,
            false,
            true,
            false,
            0,
            0)
            {
                CompositedTimer = true
            };
            compositedTemplates.Add(new CompositedTimer(compositedTimerTemplate, definition.CompositedTimer));
        }
        private void OnNewPerformanceTimerEvent(RttTimerEventArgs e)
        {
            var handler = this.NewPerformanceTimerEvent;
            if (handler != null)
                handler(this, e);
        }

        //cretae performance-timer-templates
        private void AddItemToRttPerformanceTimerList(IList<RttTracePoint> tracePoints, int timeoutMilliseconds, RttThreadAffinity threadAffinity, TimerParameter[] timerParameter, string timerName, RttTimerType timerType, int id, int interaction, bool average, bool reportTimer, bool globalTimer, int averageTime = 0, int averageCounter = 0)
        {
            try
            {
                List<KeyValuePair<string, object>> listTimerParameter = new List<KeyValuePair<string, object>>();
                if (timerParameter != null)
                    listTimerParameter.AddRange(timerParameter.Select(timerPara => new KeyValuePair<string, object>(timerPara.Name, timerPara)));

                RttTimerProperties rttPerformanceTimer = new RttTimerProperties(timeoutMilliseconds, tracePoints, threadAffinity, timerName, timerParameter, 
                    listTimerParameter, timerType, id, interaction, average, reportTimer, globalTimer, averageTime, averageCounter);
                performanceTimerProperties.Add(rttPerformanceTimer);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private void InitializeWhiteList()
        {
            try
            {
                whitelist = new OPCodeFilterCollection
                {
                    new OPCodeFilter((uint) OPCode.InternalCodes.AddUser, OPCodeScope.Code),
                    new OPCodeFilter((uint) OPCode.General.AppId, OPCodeScope.Code),
                    new OPCodeFilter((uint) OPCode.General.AppName, OPCodeScope.Code),
                    new OPCodeFilter((uint) OPCode.General.AppVersion, OPCodeScope.Code),
                    new OPCodeFilter((uint) OPCode.General.ExeFile, OPCodeScope.Code),
                    new OPCodeFilter((uint) OPCode.General.ExeFileVersion, OPCodeScope.Code)
                };
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                // If the full list fails to build, the filter falls back to the AddUser code
                // alone, so app property traces are not received.
                whitelist = new OPCodeFilterCollection
                {
                    new OPCodeFilter((uint) OPCode.InternalCodes.AddUser, OPCodeScope.Code)
                };
            }
        }

        private void EvaluateTraceEntries(IUITraceElement traceElement)
        {
            string processNameFromUserInfo = GetProcessNameFromUserInfos(traceElement);

            // EvaluateTraceEntries reads traceElement.ProcessId later without this check, so a
            // null element fails there.
            if (traceElement != null)
            {
                if (!TryAddNewItemToDefaultExenames(traceElement, processNameFromUserInfo))
                {
                    // This runs only when the pid was already known. A different non-empty exe
                    // name under the same pid is treated as pid reuse.
                    IfPidReuseHasOccuredCleanTheDictionaries(traceElement.ProcessId, processNameFromUserInfo);
                }
            }

            AddToAppProperties(traceElement);

            if (activeTimers.Count > 0)
            {
                // FindActiveTimers returns a separate list, so ArchivateCompletedTimer can remove
                // timers from activeTimers inside this loop.
                foreach (RttTimerProperties matchingTimer in 
                    FindActiveTimers(traceElement)
                        .Where(item => item != null && CheckBeginScope(traceElement, item)))
                {
                    StoreTraceElementInTimer(traceElement, matchingTimer);

                    if (IsTimerFilled(matchingTimer))
                    {
                        CalculateDuration(matchingTimer);
                        AddToDefaultExenameIfElementNotExistsBeforeArchivateCompletedTimer(traceElement);
                        ArchivateCompletedTimer(matchingTimer);
                    }
                }
            }

            // Templates are cloned before a trace element is stored, so the shared template lists
            // stay unfilled and keep CurrentIndex at its start value.
            var activeTemplates = FindTemplatesMatchingTraceElement(traceElement, performanceTimerProperties)
                 .Select(item => item.Clone() as RttTimerProperties); 

            foreach (var matchingTimer in activeTemplates)
            {
                StoreTraceElementInTimer(traceElement, matchingTimer);

                // A template whose trace points are all matched by this one element completes at
                // once. CalculateDuration is not called on this path, so ElapsedMilliseconds keeps
                // the template's value.
                if (IsTimerFilled(matchingTimer))
                {
                    AddToDefaultExenameIfElementNotExistsBeforeArchivateCompletedTimer(traceElement);
                    ArchivateCompletedTimer(matchingTimer);
                }
                else
                {
                    AddToActiveTimers(traceElement, matchingTimer);
                }
            }

        }

        internal static void IfPidReuseHasOccuredCleanTheDictionaries(int processId, string processNameFromUserInfo)
        {
            if (string.IsNullOrWhiteSpace(processNameFromUserInfo))
                return;

            // The indexer throws if processId is missing. The only caller runs this just after
            // TryAddNewItemToDefaultExenames has found the key.
            if (String.Equals(DefaultExename[processId].Item1, processNameFromUserInfo, StringComparison.OrdinalIgnoreCase))
                return;

            TraceEvent.Trace(OPCode.ProgStatistic.UiAction, 
                             "BASE.SOLVERIA.Core.RealTimeTracing.RttTimerManager.PidReuseHasOccured");

            // The pid gets a new GUID, so data of the earlier process under this pid is kept
            // apart. Its app properties are reset to an empty RttTimerProcess.
            DefaultExename.Remove(processId);
            DefaultExename.Add(processId, new Tuple<string, string>(processNameFromUserInfo, Guid.NewGuid().ToString()));

            //To prevent from null exception
            AppsProperties.Remove(processId);
            AppsProperties.Add(processId, new RttTimerProcess());
        }

        private void AddToActiveTimers(IUITraceElement traceElement, RttTimerProperties template)
        {
            // A new instance replaces older non-global instances of the same timer that
            // IsTemplateMatching pairs with this trace element, so the restart is counted from the
            // latest start point. Global timers may run several at once.
            activeTimers.RemoveAll(activeTimer => activeTimer.TimerId == template.TimerId && !template.GlobalTimer && IsTemplateMatching(traceElement, activeTimer));
            activeTimers.Add(template);
        }

        private static IEnumerable<RttTimerProperties> FindTemplatesMatchingTraceElement(IUITraceElement traceElement, IEnumerable<RttTimerProperties> source)
        {
            var result = new List<RttTimerProperties>();
            foreach (RttTimerProperties item in source)
            {
                if (item != null && item.TracePoints != null && item.TracePoints.Count > item.CurrentIndex)
                {
                    RttTracePoint tracePoint = item.TracePoints[item.CurrentIndex];
                    // ConfigTracePoint is dereferenced without a check. The placeholder trace
                    // point of a composited template has a null ConfigTracePoint, but that
                    // template is never put in this list.
                    if (tracePoint != null && tracePoint.OpcodeID == traceElement.Operation && tracePoint.ConfigTracePoint.ScopeType == traceElement.State)
                    {
                        if (!string.IsNullOrEmpty(tracePoint.ConfigTracePoint.Text))
                        {
                            // When Text is configured, it must appear in the element's text as an
                            // ordinal, case-sensitive substring.
                            if (traceElement.Text != null && traceElement.Text.Contains(tracePoint.ConfigTracePoint.Text))
                                result.Add(item);
                        }
                        else
                        {
                            result.Add(item);
                        }
                    }
                }
            }
            return result;
        }

        private IEnumerable<RttTimerProperties> FindActiveTimers(IUITraceElement traceElement)
        {
            List<RttTimerProperties> result = new List<RttTimerProperties>(); 
            foreach (var activeTimer in FindTemplatesMatchingTraceElement(traceElement, activeTimers).Where(item => IsTemplateMatching(traceElement, item)))
            {
                result.Add(activeTimer);
            }
            return result;
        }

        private static bool IsTemplateMatching(IUITraceElement traceElement, RttTimerProperties template)
        {
            if (template.TracePoints != null)
            {
                RttTracePoint firstTracePoint = template.TracePoints.FirstOrDefault();
                if (firstTracePoint != null)
                {
                    IUITraceElement firstTraceElement = firstTracePoint.FoundTraceElement;
                    // AnyProcess matches any element. AnyUser needs the same UserId as the element
                    // that started the timer, and SameProcess needs the same ProcessId.
                    if (template.ThreadAffinity == RttThreadAffinity.AnyProcess || (template.ThreadAffinity == RttThreadAffinity.AnyUser && traceElement.UserId == firstTraceElement.UserId) || (template.ThreadAffinity == RttThreadAffinity.SameProcess && traceElement.ProcessId == firstTraceElement.ProcessId))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        private void AddToDefaultExenameIfElementNotExistsBeforeArchivateCompletedTimer(IUITraceElement traceElement)
        {
            if (traceElement == null)
                return;

            Tuple<string, string> processName;
            DefaultExename.TryGetValue(traceElement.ProcessId, out processName);
            if (processName == null)
            {
                string processNameFromUserInfo = GetProcessNameFromUserInfos(traceElement);
                DefaultExename.Add(traceElement.ProcessId, new Tuple<string, string>(processNameFromUserInfo, Guid.NewGuid().ToString()));
            }
        }

        private void ArchivateCompletedTimer(RttTimerProperties matchingActiveTimer)
        {
            // Average timers are never applied as global waiting time and never fed to composited
            // timers. Only the averaged clone is reported.
            if (matchingActiveTimer.Average)
            {
                ICollection<RttTimerProperties> completedAverageTimers = AddToAverageCollection(matchingActiveTimer);

                if (!IsAverageTimerCompleted(completedAverageTimers)) return;

                int completedAverageTime = CalculateAverageTime(completedAverageTimers);

                // The clone carries the average, so the completed run's own ElapsedMilliseconds is
                // kept. The collected list is cleared and its dictionary key dropped, so the next
                // run starts a new set.
                if (matchingActiveTimer.Clone() is RttTimerProperties timer)
                {
                    timer.ElapsedMilliseconds = completedAverageTime;
                    RemoveFromAverageDictonary(completedAverageTimers);
                    RaiseTimerCompletedEvent(timer);
                }
            }
            else
            {
                if (matchingActiveTimer.GlobalTimer)
                {
                    AddFilledGlobalTimerToRunningTimers(matchingActiveTimer);
                }
                if (matchingActiveTimer.ReportTimer)
                {
                    RaiseTimerCompletedEvent(matchingActiveTimer);
                }

                EvaluteCompositedTimers(matchingActiveTimer);
            }
            // This runs on every path, including an average that is not yet complete. Collected
            // runs live only in averageTimers until the set completes.
            RemoveFromActiveTimers(matchingActiveTimer);
        }

        /// <summary>
        /// Write down the RemoveUserWaitingTime in every running Timer with the same ProcessId, UserId and smaller position in trace
        /// </summary>
        /// <param name="filledGlobalTimer"></param>
        private void AddFilledGlobalTimerToRunningTimers(RttTimerProperties filledGlobalTimer)
        {
            IUITraceElement globalFilledTimerFirstTraceElement = TryGetFirstTraceElement(filledGlobalTimer);

            if (globalFilledTimerFirstTraceElement == null) return;
            // When an older global timer of the same process and user is still active, this one is
            // nested. Its time is not deducted, because the outer global timer's time would
            // already cover it.
            if (CheckForNestedGlobalTimers(globalFilledTimerFirstTraceElement, filledGlobalTimer)) return;

            foreach (RttTimerProperties activeTimer in activeTimers)
            {
                IUITraceElement activeTimerFirstTraceElement = TryGetFirstTraceElement(activeTimer);
                if (activeTimerFirstTraceElement != null 
                    && !activeTimer.GlobalTimer 
                    && activeTimerFirstTraceElement.ProcessId == globalFilledTimerFirstTraceElement.ProcessId 
                    && activeTimerFirstTraceElement.UserId == globalFilledTimerFirstTraceElement.UserId 
                    && activeTimerFirstTraceElement.Position < globalFilledTimerFirstTraceElement.Position)
                {
                    // The deduction is added only to timers that began before the global timer. It
                    // takes effect when CalculateDuration runs for that timer.
                    activeTimer.RemoveUserWaitingTime += filledGlobalTimer.ElapsedMilliseconds;
                } 
            }
        }


        private bool CheckForNestedGlobalTimers(IUITraceElement globalFirstTimerTraceElement, RttTimerProperties currentGlobalTimer)
        {
            IUITraceElement currentGlobalTimerFirstTraceElement = TryGetFirstTraceElement(currentGlobalTimer);

            foreach (RttTimerProperties activeTimer in activeTimers)
            {
                IUITraceElement activeTimerFirstTraceElement = TryGetFirstTraceElement(activeTimer);
                if (activeTimerFirstTraceElement != null
                    && activeTimer.GlobalTimer 
                    && activeTimerFirstTraceElement.ProcessId == globalFirstTimerTraceElement.ProcessId
                    && activeTimerFirstTraceElement.UserId == globalFirstTimerTraceElement.UserId
                    && currentGlobalTimer != activeTimer
                    && currentGlobalTimerFirstTraceElement.Position > activeTimerFirstTraceElement.Position)
                {
                    return true;
                }
            }
            return false;
        }


        private static IUITraceElement TryGetFirstTraceElement(RttTimerProperties timer)
        {
            RttTracePoint firstTracePoint = timer.TracePoints.FirstOrDefault();
            if (firstTracePoint != null)
            {
                 return firstTracePoint.FoundTraceElement;
            }
            return null;
        }

        private static bool CheckBeginScope(IUITraceElement traceElement, RttTimerProperties matchingTimer)
        {
            //Attention: traceElement can be null if the next tracepoint is an additional tracepoint
            if (matchingTimer.TracePoints == null  || matchingTimer.TracePoints.Count <= matchingTimer.CurrentIndex || traceElement == null) return false;

            RttTracePoint currenMatchingTracePoint = matchingTimer.TracePoints[matchingTimer.CurrentIndex];
            if (currenMatchingTracePoint.ConfigTracePoint != null && currenMatchingTracePoint.ConfigTracePoint.BeginScope != null)
            {
                // BeginScope names the Key of another trace point in this timer. Only the first
                // trace point with that key is compared.
                List<RttTracePoint> allTracePointsWithSameKey = matchingTimer.TracePoints.Where(tp => tp.ConfigTracePoint.Key == currenMatchingTracePoint.ConfigTracePoint.BeginScope).ToList();

                if (allTracePointsWithSameKey.Count == 0)
                {
                    return false;
                }

                RttTracePoint tracePointWithSameKey = allTracePointsWithSameKey.FirstOrDefault();
                if (tracePointWithSameKey == null || tracePointWithSameKey.FoundTraceElement == null)
                {
                    return false;
                }

                // The element matches when it begins at the same place as the keyed element. When
                // the keyed element has BeginPosition 0, it counts as its own begin and is
                // compared by Position instead.
                if ((tracePointWithSameKey.FoundTraceElement.BeginPosition == 0 && tracePointWithSameKey.FoundTraceElement.Position == traceElement.BeginPosition) || (tracePointWithSameKey.FoundTraceElement.BeginPosition == traceElement.BeginPosition))
                {
                    return true;
                }
                return false;
            }
            return true;
        }

        private void EvaluteCompositedTimers(RttTimerProperties completedTimer)
        {
            AddCompositedTimers(completedTimer);
            CleanUpCompleteFilledTimers();
        }

        private void AddCompositedTimers(RttTimerProperties completeTimer)
        {
            foreach (CompositedTimer timer in activeCompositedTimers.Where(acTimers => acTimers.CurrentTimerName == completeTimer.TimerName))
            {
                timer.TryToAddFilledTemplate(completeTimer);
            }
            var addedCompositedTimers = compositedTemplates.Select(compositedTimer => compositedTimer.Clone()).OfType<CompositedTimer>().Where(addedCompositedTimer => addedCompositedTimer.TryToAddFilledTemplate(completeTimer));

            foreach (CompositedTimer timer in addedCompositedTimers)
            {
                activeCompositedTimers.Add(timer);
            }

        }

        private void RemoveFromAverageDictonary(ICollection<RttTimerProperties> completedAverageTimers)
        {
            if (completedAverageTimers != null)
            {
                var firstOrDefaultAverageTimer = completedAverageTimers.FirstOrDefault();
                if (firstOrDefaultAverageTimer == null)
                {
                    return;
                }

                completedAverageTimers.Clear();

                averageTimers?.Remove(firstOrDefaultAverageTimer.TimerId);
            }
        }

        private static void AddToAppProperties(IUITraceElement traceElement)
        {
            try
            {
                if (traceElement.Operation != (uint)OPCode.General.AppId && 
                    traceElement.Operation != (uint)OPCode.General.AppName &&
                    traceElement.Operation != (uint)OPCode.General.AppVersion &&
                    traceElement.Operation != (uint)OPCode.General.ExeFile &&
                    traceElement.Operation != (uint)OPCode.General.ExeFileVersion)
                    return;

                if (!AppsProperties.Keys.Contains(traceElement.ProcessId))
                {
                    AppsProperties.Add(traceElement.ProcessId, new RttTimerProcess());
                }

                AppsProperties[traceElement.ProcessId].SetAppProperties(traceElement);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Takes a TraceElement and tries to add its ProcessId with the name of the process to the DefaultExenames dictionary.
        /// If an Item with this ProcessId already exists it will not be added and the method will return false.
        /// </summary>
        /// <param name="traceElement">Any Trace Element</param>
        /// <param name="processNameFromUserInfo">The name out of the user infos</param>
        /// <returns>Returns true if the item could be added, false if the ProcessId already exists</returns>
        private static bool TryAddNewItemToDefaultExenames(IUITraceElement traceElement, string processNameFromUserInfo)
        {
            Tuple<string, string> processName;
            DefaultExename.TryGetValue(traceElement.ProcessId, out processName);
            if (processName == null)
            {
                DefaultExename.Add(traceElement.ProcessId, new Tuple<string, string>(processNameFromUserInfo, Guid.NewGuid().ToString()));
                return true;
            }
            return false;
        }

        internal string GetProcessNameFromUserInfos(IUITraceElement traceElement)
        {
            var processNameFromUserInfo = string.Empty;

            // context is dereferenced, so this needs CreateFilter to have run first.
            if (traceElement != null && context.UserInfos.TryGetValue(traceElement.UserId, out var userInfo))
            {
                // The name is cut at the first ".exe". Example: "App.exe" gives "App". A missing
                // user, or a name without ".exe", gives an empty string, which the pid reuse check
                // ignores.
                int index = userInfo.Name.IndexOf(".exe", StringComparison.Ordinal);
                if (index != -1)
                {
                    processNameFromUserInfo = userInfo.Name.Remove(index);
                }
            }
            return processNameFromUserInfo;
        }

        private static int CalculateAverageTime(ICollection<RttTimerProperties> averageTimersCollection)
        {
            // Integer division, so the remainder is dropped. Example: 100, 150 and 151 ms give 401
            // / 3 = 133. The collection is never empty here, because AddToAverageCollection has
            // just added the completed timer.
            return averageTimersCollection.Aggregate(0, (current, avgTimer) => current + avgTimer.ElapsedMilliseconds) / averageTimersCollection.Count;
        }

        private static bool IsAverageTimerCompleted(ICollection<RttTimerProperties> averageTimerTemplates)
        {
            if (averageTimerTemplates != null)
            {
                var firstOrDefaultAverageTimer = averageTimerTemplates.FirstOrDefault();
                if (firstOrDefaultAverageTimer != null && firstOrDefaultAverageTimer.TracePoints != null)
                {
                    var firstOrDefaultTracePoint = firstOrDefaultAverageTimer.TracePoints.FirstOrDefault();
                    // The average window is counted from the first trace point of the oldest
                    // collected run. Once the window has passed, the set is complete whatever the
                    // count.
                    if (firstOrDefaultTracePoint != null
                        && firstOrDefaultAverageTimer.AverageTime != 0
                        && firstOrDefaultTracePoint.FoundTraceElement.Timestamp.AddMilliseconds(firstOrDefaultAverageTimer.AverageTime) < DateTime.Now)
                    {
                        return true;
                    }
                    // This is reached only when the time rule does not apply. With AverageTime 0
                    // the count alone decides, so AverageCounter must be set or the set never
                    // completes.
                    if (averageTimerTemplates.Count == firstOrDefaultAverageTimer.AverageCounter)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private ICollection<RttTimerProperties> AddToAverageCollection(RttTimerProperties completedTimer)
        {

            List<RttTimerProperties> averageTemplates = new List<RttTimerProperties>();
            if (completedTimer == null) return averageTemplates;
            if (!averageTimers.ContainsKey(completedTimer.TimerId))
            {
                averageTimers.Add(completedTimer.TimerId, new List<RttTimerProperties>());
            }

            averageTemplates = averageTimers[completedTimer.TimerId];
            averageTemplates.Add(completedTimer);

            return averageTemplates;
        }

        private void CleanUpCompleteFilledTimers()
        {
            foreach (CompositedTimer timer in activeCompositedTimers.Where(timer => timer.IsCompositedTimerFilled()))
            {
                if (timer.CompositedTimerTemplate.Clone() is RttTimerProperties compositedTimer)
                {
                    compositedTimer.ElapsedMilliseconds = timer.TotalElapsedMilliseconds;
                    RaiseTimerCompletedEvent(compositedTimer);
                }
            }

            // Composited timers are removed once filled, after being reported, or once terminated.
            activeCompositedTimers.RemoveAll(timer => timer.IsTerminated() || timer.IsCompositedTimerFilled());
        }

        private void RemoveFromActiveTimers(RttTimerProperties completedTimer)
        {
            activeTimers.Remove(completedTimer);
        }

        private void RaiseTimerCompletedEvent(RttTimerProperties activeTimer)
        {
            OnNewPerformanceTimerEvent(new RttTimerEventArgs(activeTimer));
        }

        private static void CalculateDuration(RttTimerProperties filledTimer)
        {
            if (filledTimer == null)
                return;

            RttTracePoint firstTracePoint = filledTimer.TracePoints.FirstOrDefault();
            RttTracePoint lastTracePoint = filledTimer.TracePoints.LastOrDefault();

            if (firstTracePoint != null && lastTracePoint != null)
            {
                if (firstTracePoint.FoundTraceElement != null && lastTracePoint.FoundTraceElement != null)
                {
                    IUITraceElement firstTraceElement = firstTracePoint.FoundTraceElement;
                    IUITraceElement lastTraceElement = lastTracePoint.FoundTraceElement;
                    if (firstTraceElement != null && lastTraceElement != null)
                    {
                        // TickCount is divided by 10 and then by 1000, so one tick is taken as 100
                        // ns. Example: start 50,000,000 and end 62,000,000 give (6,200,000 -
                        // 5,000,000) / 1000 = 1200 ms, less RemoveUserWaitingTime. A negative
                        // result is clamped to 0.
                        var startTicksInMs = firstTraceElement.TickCount / 10;
                        // The cast to int comes after the division by 1000, so the span is whole
                        // milliseconds. Spans too large for an int after that division would wrap.
                        var duration = (int)(((lastTraceElement.TickCount / 10) - startTicksInMs) /* convert micro to milli seconds */ / 1000) - filledTimer.RemoveUserWaitingTime;
                        filledTimer.ElapsedMilliseconds = duration >= 0 ? duration : 0;
                    }
                }
            }
        }

        private static bool IsTimerFilled(RttTimerProperties matchingActiveTimer)
        {
            // A timer is filled when CurrentIndex has passed every trace point. CanRemove then
            // keeps it out of RemoveObsoleteTimers.
            if (matchingActiveTimer.TracePoints.Count == matchingActiveTimer.CurrentIndex)
            {
                //Timer is completed
                matchingActiveTimer.CanRemove = true;
                return true;
            }
            return false;
        }

        private static void StoreTraceElementInTimer(IUITraceElement traceElement, RttTimerProperties matchingTimer)
        {
            if (matchingTimer.TracePoints != null)
            {
                // The caller must ensure CurrentIndex is below TracePoints.Count. Otherwise the
                // list throws.
                matchingTimer.TracePoints[matchingTimer.CurrentIndex].FoundTraceElement = traceElement;
                matchingTimer.CurrentIndex++;
            }
        }

        private void RemoveObsoleteTimers()
        {
            if (activeTimers.Count > 0)
            {
                // A timer is kept only if it has not completed, has a first trace point that is
                // filled, and started within its TimeoutMilliseconds.
                activeTimers = activeTimers.Where(timer => 
                                                      !timer.CanRemove &&
                                                      timer.TracePoints.FirstOrDefault() != null && 
                                                      timer.TracePoints.First().FoundTraceElement != null && 
                                                      timer.TracePoints.First().FoundTraceElement.Timestamp > DateTime.Now.AddMilliseconds(-timer.TimeoutMilliseconds)).ToList();
                
            }
        }

        private static void RemoveOldApps()
        {
            Dictionary<int, RttTimerProcess> appsPropertiesWithRunningProcessId = new Dictionary<int, RttTimerProcess>();
            Process[] processListArray = Process.GetProcesses();

            if (AppsProperties.Any())
            {
                // Only pids found in Process.GetProcesses survive. A reused pid of a new process
                // also survives, and is corrected by the pid reuse check.
                foreach (int processId in AppsProperties.Keys.Where(processId => processListArray.Any(process => process.Id == processId)))
                {
                    appsPropertiesWithRunningProcessId.Add(processId, AppsProperties[processId]);
                }

                AppsProperties = new Dictionary<int, RttTimerProcess>(appsPropertiesWithRunningProcessId);
            }

            Dictionary<int, Tuple<string, string>> defaultExenameWithRunningProcessId = new Dictionary<int, Tuple<string, string>>();
            foreach (int processId in DefaultExename.Keys.Where(processId => processListArray.Any(process => process.Id == processId)))
            {
                defaultExenameWithRunningProcessId.Add(processId, DefaultExename[processId]);
            }

            DefaultExename = new Dictionary<int, Tuple<string, string>>(defaultExenameWithRunningProcessId);
        }

        private static List<RttTracePoint> FillTracePoints(IEnumerable<ConfigurationTracePoint> myTracePoints)
        {
            List<RttTracePoint> tracePoints = new List<RttTracePoint>();
            foreach (ConfigurationTracePoint configurationTracePoint in myTracePoints)
            {
                tracePoints.Add(new RttTracePoint(configurationTracePoint, configurationTracePoint.CodeId));
            }
            return tracePoints;
        }

    }
}
