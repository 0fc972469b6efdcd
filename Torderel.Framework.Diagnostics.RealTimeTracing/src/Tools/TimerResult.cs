namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using TimerResultParameter = Torderel.Framework.Diagnostics.RealTimeTracing.TimerResult.TimerResultParameter;

    /// <summary>
    /// Represents the Timer which sended via the PerformanceChannel
    /// </summary>
    public abstract class TimerResult
    {
        /// <summary>
        /// Gets the Anwendungs Id based on definition in the settings file on the process
        /// </summary>
        public string AnwendungsID { get; private set; }

        /// <summary>
        /// Gets the AppName based on process properties which are looked up when the process was initialized
        /// </summary>
        public string AppName { get; private set; }

        /// <summary>
        /// Gets the AppVersion based on definition in the settings file on the process
        /// </summary>
        public string AppVersion { get; private set; }

        /// <summary>
        /// Gets the exe file based on process properties which are looked up when the process was initialized
        /// </summary>
        public string Exefile { get; private set; }

        /// <summary>
        /// Gets the Exe File Version based on AssemblyVersion at last tracepoint
        /// </summary>
        public string ExeFileVersion { get; private set; }

        /// <summary>
        /// Gets the ID of the scenario which measured the time
        /// </summary>
        public string ScenarioID { get; private set; }

        /// <summary>
        /// Gets the Start timestamp by first found tracepoint based on "TimerTraceEvent" for a timername
        /// </summary>
        public DateTime StartTime { get; private set; }

        /// <summary>
        /// Gets or sets the measured Time for a timer
        /// </summary>
        public int Duration { get; set; }

        /// <summary>
        /// Gets the GUID of the process which measured this timer
        /// </summary>
        public string ProcessGuid { get; private set; }

        /// <summary>
        /// Gets the process ID of the process which measured this timer
        /// </summary>
        public int ProcessID { get; private set; }

        /// <summary>
        /// Gets all results which are send via PerFormanceChannel
        /// </summary>
        public IList<KeyValuePair<string, object>> TheValues { get; private set; }

        /// <summary>Gets the interaction category.</summary>
        /// <value>The interaction category.</value>
        public int InteractionCategory { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="TimerResult" /> class.
        /// </summary>
        /// <param name="timerProperties">The timer properties.</param>
        protected TimerResult(RttTimerProperties timerProperties)
        {
            // Every text field starts empty rather than null so the value list built below never
            // holds a null string and ToLowerInvariant on Exefile cannot throw.
            AnwendungsID = string.Empty;
            AppName = string.Empty;
            AppVersion = string.Empty;
            Exefile = string.Empty;
            ExeFileVersion = string.Empty;
            ScenarioID = string.Empty;
            ProcessGuid = string.Empty;
            // int.MinValue and -1 mark "unknown" so consumers can tell a missing process id or
            // category from a real one.
            ProcessID = int.MinValue;
            InteractionCategory = -1;

            if (timerProperties != null)
            {
                Duration = timerProperties.ElapsedMilliseconds;
                InteractionCategory = timerProperties.InteractionCategory;
                ScenarioID = timerProperties.TimerName;

                if (timerProperties.TracePoints != null)
                {
                    // StartTime is the timestamp of the first trace point's found element; if the
                    // list is empty or nothing was matched yet it stays DateTime.MinValue.
                    StartTime = (timerProperties.TracePoints.FirstOrDefault() != null)
                                    && timerProperties.TracePoints.First().FoundTraceElement != null
                                    ? timerProperties.TracePoints.First().FoundTraceElement.Timestamp
                                    : DateTime.MinValue;

                    var firstOrDefault = timerProperties.TracePoints.FirstOrDefault();

                    if (firstOrDefault != null && firstOrDefault.FoundTraceElement != null)
                    {
                        Tuple<string, string> tuple;
                        // ProcessID and ProcessGuid are filled only when the process id of the
                        // first match is a key in DefaultExename; otherwise ProcessID keeps
                        // int.MinValue.
                        if (RttTimerManager.DefaultExename != null &&
                            RttTimerManager.DefaultExename.TryGetValue(firstOrDefault.FoundTraceElement.ProcessId, out tuple))
                        {
                            ProcessID = firstOrDefault.FoundTraceElement.ProcessId;

                            if (tuple != null)
                            {
                                ProcessGuid = tuple.Item2;
                                // Exefile is still empty here, so the name from DefaultExename is
                                // always taken; a non-blank Exefile from AppsProperties below
                                // replaces it.
                                if (string.IsNullOrEmpty(Exefile))
                                {
                                    Exefile = tuple.Item1;
                                }
                            }
                        }

                        // Values from AppsProperties win over the DefaultExename lookup for
                        // Exefile, and null fields fall back to empty.
                        if (RttTimerManager.AppsProperties.Keys.Contains(firstOrDefault.FoundTraceElement.ProcessId))
                        {
                            var currentPa = RttTimerManager.AppsProperties[firstOrDefault.FoundTraceElement.ProcessId];

                            if (currentPa != null)
                            {
                                AnwendungsID = currentPa.AnwendungsID ?? string.Empty;
                                AppName = currentPa.AppName ?? string.Empty;
                                AppVersion = currentPa.AppVersion ?? string.Empty;
                                ExeFileVersion = currentPa.ExeFileVersion ?? string.Empty;

                                if (!string.IsNullOrWhiteSpace(currentPa.Exefile))
                                {
                                    Exefile = currentPa.Exefile;
                                }
                            }
                        }

                        // When no stored version exists the version is read from the running
                        // process and cached, so later results for the same process skip the
                        // lookup.
                        if (string.IsNullOrWhiteSpace(ExeFileVersion))
                        {
                            SetExeFileVersionToHaveAlwaysThisAppPropertyValue(firstOrDefault);
                        }
                    }
                }
            }

            TheValues = new List<KeyValuePair<string, object>>
                            {
                                new KeyValuePair<string, object>("AnwendungsID", AnwendungsID),
                                new KeyValuePair<string, object>("AppName", AppName),
                                new KeyValuePair<string, object>("AppVersion", AppVersion),
                                new KeyValuePair<string, object>("ExeFile", Exefile.ToLowerInvariant()),
                                new KeyValuePair<string, object>("ExeFileVersion", ExeFileVersion),
                                new KeyValuePair<string, object>("ScenarioID", ScenarioID),
                                new KeyValuePair<string, object>("StartTime", StartTime),
                                new KeyValuePair<string, object>("Duration", Duration),
                                new KeyValuePair<string, object>("ProcessGuid", ProcessGuid),
                                new KeyValuePair<string, object>("ProcessID", ProcessID),
                                new KeyValuePair<string, object>("InteractionCategory", InteractionCategory)
                            };
        }

        /// <summary>
        /// If file version for the process is unknown at the moment read it from the disk and store it in the file local dictionaray
        /// </summary>
        /// <param name="firstOrDefault">The parameter allows the retreive of the process id to access the dictionary.</param>
        private void SetExeFileVersionToHaveAlwaysThisAppPropertyValue(RttTracePoint firstOrDefault)
        {
            try
            {
                // GetProcessById throws for int.MinValue or an exited process, and MainModule can
                // throw on access; the catch leaves ExeFileVersion as it was.
                var process = Process.GetProcessById(ProcessID);
                ExeFileVersion = process.MainModule.FileVersionInfo.FileVersion;
                // The key is checked using the trace element's process id but written using
                // ProcessID; both are the same value only when the DefaultExename lookup above
                // succeeded.
                if (RttTimerManager.AppsProperties.Keys.Contains(firstOrDefault.FoundTraceElement.ProcessId))
                {
                    RttTimerManager.AppsProperties[ProcessID].ExeFileVersion = ExeFileVersion;
                }
                else
                {
                    RttTimerManager.AppsProperties.Add(ProcessID, new RttTimerProcess());
                    RttTimerManager.AppsProperties[ProcessID].ExeFileVersion = ExeFileVersion;
                }
            }
            catch (Exception)
            {
                // can never break anything and is not needed to break anything
            }
        }

        /// <summary>
        /// Handles the timer values.
        /// </summary>
        /// <param name="timerProperties">The timer properties.</param>
        /// <param name="additionalParamResolver">Handles additional timer parameter which are defined on code level</param>
        internal void HandleTimerValues(RttTimerProperties timerProperties, Func<string, RttTracePoint, string> additionalParamResolver = null)
        {
            // Without configured result values the result keeps only the eleven base entries.
            if (timerProperties.ValuesForResults == null)
            {
                return;
            }

            foreach (var keyValuePair in timerProperties.ValuesForResults)
            {
                // Only entries whose value is a TimerParameter with a template string are
                // expanded; other values in the list are ignored.
                var parameter = keyValuePair.Value as TimerParameter;
                if (parameter != null && parameter.Value != null)
                {
                    var timerResultParameters = GetTimerParameters(parameter.Value);
                    if (timerProperties.TracePoints != null)
                    {
                        foreach (var timerResultParameter in timerResultParameters)
                        {
                            // A local copy keeps the lambda below bound to the current parameter.
                            var parameterLocal = timerResultParameter;

                            // A parameter is filled from every trace point whose configuration key
                            // equals its key; with several matches the last one found wins.
                            // Parameters with an empty key never match.
                            foreach (var tracePoint in timerProperties.TracePoints.Where(tp => tp.ConfigTracePoint != null && (!string.IsNullOrEmpty(parameterLocal.ConfigurationTracePointKey) && parameterLocal.ConfigurationTracePointKey == tp.ConfigTracePoint.Key)))
                            {
                                if (tracePoint.FoundTraceElement != null)
                                {
                                    // Value0..Value3 are formatted with the invariant culture so
                                    // numbers look the same whatever the machine locale is.
                                    switch (parameterLocal.ValueToEvaluate)
                                    {
                                        case "Text":
                                            parameterLocal.Value = tracePoint.FoundTraceElement.Text;
                                            break;
                                        case "Value0":
                                            parameterLocal.Value = tracePoint.FoundTraceElement.Value0.ToString(
                                                System.Globalization.CultureInfo.InvariantCulture);
                                            break;
                                        case "Value1":
                                            parameterLocal.Value = tracePoint.FoundTraceElement.Value1.ToString(
                                                System.Globalization.CultureInfo.InvariantCulture);
                                            break;
                                        case "Value2":
                                            parameterLocal.Value = tracePoint.FoundTraceElement.Value2.ToString(
                                                System.Globalization.CultureInfo.InvariantCulture);
                                            break;
                                        case "Value3":
                                            parameterLocal.Value = tracePoint.FoundTraceElement.Value3.ToString(
                                                System.Globalization.CultureInfo.InvariantCulture);
                                            break;
                                        default:
                                            // Unknown names go to the resolver; without one the
                                            // value stays as it was, and a null from the resolver
                                            // is passed on to the string replacement.
                                            if (additionalParamResolver != null)
                                            {
                                                parameterLocal.Value =
                                                    additionalParamResolver.Invoke(
                                                        parameterLocal.ValueToEvaluate, tracePoint);
                                            }

                                            break;
                                    }
                                }
                            }
                        }
                    }

                    // Placeholders that never got a value are still replaced; see
                    // GetFilledTimerResult for what a null value does.
                    var parsedResult = GetFilledTimerResult(parameter.Value, timerResultParameters);

                    // A configured "ScenarioID" replaces the base entry instead of adding a second
                    // key with that name.
                    if ("ScenarioID" == parameter.Name)
                    {
                        var existingScenario =
                            TheValues.FirstOrDefault(existingValue => "ScenarioID" == existingValue.Key);

                        if (!existingScenario.Equals(default(KeyValuePair<string, object>)))
                        {
                            TheValues.Remove(existingScenario);
                        }

                        // overwrite the existing ScenarioID
                        ScenarioID = parsedResult;
                    }

                    // Any other name is appended, so two parameters with the same name give two
                    // entries with that key.
                    TheValues.Add(new KeyValuePair<string, object>(parameter.Name, parsedResult));
                }
            }
        }

        /// <summary>
        /// Splits value to evaluate and tracepoint which should be used by evalutaion
        /// </summary>
        /// <param name="timerParameter">Timer parameter which holds the value to evaluate and the tracepoint key</param>
        /// <returns>an array which holds the tracepoint key [0] and the value to evaluate [1]</returns>
        internal static string[] GetValueAndTracePointToEvaluate(string timerParameter)
        {
            // Braces are stripped and the rest split on dots; for example "{Start.Value1}" becomes
            // ["Start", "Value1"]. Anything without exactly one dot returns null.
            var values = timerParameter.Replace("{", string.Empty).Replace("}", string.Empty).Split(new[] { '.' });

            if (values.Count() != 2)
            {
                return null;
            }

            return values;
        }

        /// <summary>
        /// Searches all parameters with the "{}" syntax and returns it as list
        /// </summary>
        /// <param name="stringToParse">string to parse</param>
        /// <returns>List of parameters to evaluate filled with parameters like {text} or {value1}</returns>
        internal static List<TimerResultParameter> GetTimerParameters(string stringToParse)
        {
            var timerResultParameters = new List<TimerResultParameter>();

            // The lazy pattern matches each brace pair on its own, so "{a.Text}-{b.Value0}" gives
            // two matches rather than one long span.
            var mc = System.Text.RegularExpressions.Regex.Matches(stringToParse, @"\{(.*?)\}");

            foreach (System.Text.RegularExpressions.Match m in mc)
            {
                // Group 0 keeps the braces; the full "{key.name}" text is the key later used for
                // the replacement.
                var parameter = m.Groups[0].ToString();

                if (!string.IsNullOrEmpty(parameter))
                {
                    var tpValue = GetValueAndTracePointToEvaluate(parameter);
                    if (tpValue != null)
                    {
                        // Placeholders not in key.name form are dropped and stay in the output
                        // text unchanged.
                        timerResultParameters.Add(new TimerResultParameter(tpValue[1], parameter, tpValue[0]));
                    }
                }
            }

            return timerResultParameters;
        }

        /// <summary>
        /// Retreive the evaluated timer value as string. Replace all "{}" values with the tracepoint value from Parameter list
        /// </summary>
        /// <param name="timerParameterString">the string where the values should be replaced</param>
        /// <param name="timerResultParameters">the found parameters as TimerResultParameter</param>
        /// <returns>String to override the parameter in the result ("{}")</returns>
        internal static string GetFilledTimerResult(string timerParameterString, List<TimerResultParameter> timerResultParameters)
        {
            foreach (var timerResultParameter in timerResultParameters)
            {
                // String.Replace throws when the search key is empty and removes the placeholder
                // when the value is null, so an unfilled placeholder disappears from the result.
                timerParameterString = timerParameterString.Replace(timerResultParameter.Key, timerResultParameter.Value);
            }

            return timerParameterString;
        }
    }
}
