using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares
{
    /// <summary>
    /// Settings page of the ABC analysis: its three limits in percent. Edits the work item's copy
    /// of the settings (State "...AnseSettingsKbAbc") in place; the work item compares and commits.
    /// </summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.AbcSmartPart")]
    public class AbcSmartPart : UserControl
    {
        private const string SettingsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.AnseSettingsKbAbc";
        private readonly NumericUpDown[] limits = new NumericUpDown[3];
        private IList<decimal> settings;

        public AbcSmartPart()
        {
            Name = "AbcSmartPart";
            Width = 300;
            Height = 110;
            string[] labels = { "Grenze A (%)", "Grenze B (%)", "Grenze C (%)" };
            for (int i = 0; i < limits.Length; i++)
            {
                int index = i;
                Controls.Add(new Label { Text = labels[i], Left = 10, Top = 12 + i * 28, Width = 120 });
                limits[i] = new NumericUpDown { Name = "numGrenze" + i, Left = 140, Top = 10 + i * 28, Width = 80, DecimalPlaces = 2, Minimum = 0, Maximum = 100 };
                limits[i].ValueChanged += (s, e) =>
                {
                    if (settings != null && index < settings.Count)
                    {
                        settings[index] = limits[index].Value;
                    }
                };
                Controls.Add(limits[i]);
            }
        }

        [Dependency(NotPresentBehavior = NotPresentBehavior.ReturnNull)]
        public UIWorkItem WorkItem
        {
            get { return workItem; }
            set
            {
                workItem = value;
                IList<decimal> values = value?.State[SettingsKey] as IList<decimal>;
                for (int i = 0; values != null && i < limits.Length && i < values.Count; i++)
                {
                    limits[i].Value = Math.Max(limits[i].Minimum, Math.Min(limits[i].Maximum, values[i]));
                }
                settings = values;
            }
        }

        private UIWorkItem workItem;
    }
}
