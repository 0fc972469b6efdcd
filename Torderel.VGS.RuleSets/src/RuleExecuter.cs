using System;
using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Workflow.Activities.Rules;
using System.Workflow.ComponentModel.Serialization;
using System.Xml;
using System.Xml.Schema;
using Torderel.ConfigDB;
using Torderel.Framework;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.WorkItemModel;
using Torderel.VGS.Core;

#pragma warning disable 1591

namespace Torderel.VGS.RuleSets
{
    /// <summary>
    /// Loads one rule set per supported type from XML on first use, caches it by type name and runs
    /// it against an object.
    /// </summary>
    public class RuleExecuter
    {
        private readonly IDictionary<string, RuleSet> ruleSetCache = new Dictionary<string, RuleSet>();
        private readonly WorkItem workItem;

        #region ctors

        public RuleExecuter(WorkItem workitem)
        {
            this.workItem = workitem;
        }

        #endregion ctors

        #region methods

        /// <summary>
        /// T is the static type, so pass the object typed as its own class; a base-typed argument
        /// finds no rule set and nothing runs.
        /// </summary>
        public void Execute<T>(T objectToExecute)
        {
            using (Tracer.TraceMethod())
            {
                try
                {
                    // For unsupported types null comes back and the call does nothing.
                    RuleSet ruleSet = this.GetRuleSetForType(typeof(T));

                    if (null != ruleSet)
                    {
                        RuleValidation validation = new RuleValidation(typeof(T), null);

                        RuleExecution execution = new RuleExecution(validation, objectToExecute);

                        ruleSet.Execute(execution);
                    }
                }
                catch (ArgumentNullException exe)
                {
                    ExceptionHandler.HandleException(exe);
                }
                catch (InvalidOperationException ioe)
                {
                    ExceptionHandler.HandleException(ioe);
                }
            }
        }

        #endregion methods

        private RuleSet GetRuleSetForType(Type type)
        {
            using (Tracer.TraceMethod())
            {
                if (type == typeof(ParentStepStateChange) || type == typeof(ChildStepStateChange) || type == typeof(EditCanExecute))
                {
                    RuleSet result;

                    // The cache is a plain Dictionary with no locking, so one instance must not be
                    // used from several threads.
                    if (ruleSetCache.TryGetValue(type.ToString(), out result))
                        return result;

                    // A missing file throws IOException, which Execute does not catch, so it
                    // reaches the caller.
                    return Load(type);
                }

                return null;
            }
        }

        private string GetPath()
        {
            using (Tracer.TraceMethod())
            {
                try
                {
                    return workItem.RootWorkItem.Services.Get<IConfigDBManager>().ConfigDB.GetComponent("K0008015").ProgPath;
                }
                catch (NullReferenceException ex)
                {
                    ExceptionHandler.HandleException(ex);
                    // A null path makes Path.Combine throw ArgumentNullException, which Execute
                    // catches.
                    return null;
                }
            }
        }

        private RuleSet Load(Type type)
        {
            // The file name is built from the short type name, for example
            // Torderel.VGS.States.RuleSet.EditCanExecute.xml.
            string pfadUndDateiName = Path.Combine(GetPath(), @"Torderel.VGS.States.RuleSet." + type.Name + ".xml");

            if (File.Exists(pfadUndDateiName))
            {
                RuleSet set = Load(pfadUndDateiName);
                // A null result from a missed file is cached too, so later calls skip loading and
                // run no rules.
                ruleSetCache.Add(type.ToString(), set);
                return set;
            }
            throw new IOException("The rules file " + pfadUndDateiName + " was not found");
        }

        private RuleSet Load(string filename)
        {
            using (Tracer.TraceMethod())
            {
                try
                {
                    // Reading uses the shared validation settings, so a schema error stops
                    // loading.
                    using (XmlReader reader = XmlReader.Create(filename, XmlValidation.GetSettings()))
                    {
                        WorkflowMarkupSerializer serializer = new WorkflowMarkupSerializer();
                        RuleSet ruleSet = (RuleSet)serializer.Deserialize(reader);

                        if (null == ruleSet)
                            throw new XmlSyntaxException("The rules file " + filename + " does not appear to contain a valid ruleset.");

                        return ruleSet;
                    }
                }
                catch (FileNotFoundException ex)
                {
                    ExceptionHandler.HandleException(ex);
                    return null;
                }
            }
        }
    }
}
