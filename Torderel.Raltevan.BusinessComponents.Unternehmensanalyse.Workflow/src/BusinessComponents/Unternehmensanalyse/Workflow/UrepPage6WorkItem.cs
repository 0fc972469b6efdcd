using System;
using System.Data;
using Torderel.Framework.ActionModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.Kernel;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
	/// <summary>
	/// WorkItem class for the UrepPage6 SmartPart.
	/// </summary>
	[WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.UrepPage6WorkItem")]
	[ActionContext("WorkItem")]
	public class UrepPage6WorkItem : RaltevanWorkItemBase
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		[InjectionConstructor]
		public UrepPage6WorkItem()
			: base()
		{}

		/// <summary>
		/// Use this method to release managed resources.
		/// </summary>
		/// <param name="disposing"><see langword="true"/> if managed resources should be disposed, <see langword="false"/> otherwise</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (!IsDisposed))
			{
				// Set smartparts explicitly to null
				SmartPartPage = null;
			}

			// Dispose base class
			base.Dispose(disposing);
		}

		#region Properties
		/// <summary>
		/// Gets or sets the SmartPart Page
		/// </summary>
		/// <value>The SmartPart Page</value>
		public ISmartPart SmartPartPage { get; private set; }

		/// <summary>
		/// Gets or sets the dataset variables.
		/// </summary>
		/// <value>The dataset variables.</value>
		public DataTable DataSetVariables { private get; set; }
		#endregion Properties

		/// <summary>
		/// Returns -1 when the table has no usable data or fewer than 13 columns, 1 when the target
		/// file name in column 12 is empty or no report list is given, 2 when the name is already
		/// used, and 0 when it is free.
		/// </summary>
		public int Validate(DataTable tableexistingreports)
		{
			if ((DataSetVariables != null) && (DataSetVariables.Rows.Count > 0) && (DataSetVariables.Columns.Count > 12))
			{
				// [0] "Datensatz"
				// [1] "CompanyName"
				// [2] "CompanyStreet"
				// [3] "CompanyZipcode"
				// [4] "CompanyCity"
				// [5] "CompanyCountry"
				// [6] "Erstellt am"
				// [7] "DocsVerzeichnis"
				// [8] "LogoFile"
				// [9] "UD-Verzeichnis"
				//[10] "UD-KundennameInDataFiles"
				//[11] "UD-Mandant"
				//[12] "FileName"   // Filename used for saving
				DataRow drLogo = DataSetVariables.Rows[0];
				if (drLogo != null)
				{
					// Zieldateiname vorhanden?
					string targetfile = drLogo[12] as string;
					if (!String.IsNullOrEmpty(targetfile) && (tableexistingreports != null))
					{
						// An empty report list means no name can clash.
						if (tableexistingreports.Rows.Count <= 0)
						{
							// keine Dateien vorhanden
							return 0;
						}

						// Zieldateiname pruefen - bereits verwendet?
						foreach (DataRow dr in tableexistingreports.Rows)
						{
							string s = dr[0] as string;	// Columns[0]: Dateiname
							if (!String.IsNullOrEmpty(s))
							{
								// Names are compared ordinally and ignoring case, so "Report.docx"
								// and "report.DOCX" count as the same file.
								if (String.Compare(s, targetfile, StringComparison.OrdinalIgnoreCase) == 0)
								{
									// gleicher Name gefunden - ist fuer Umsetzung nicht geeignet.
									return 2;
								}
							}
						}

						return 0;
					}

					return 1;
				}
			}

			// Es gab keine Daten - Page ist nicht geeignet zur Umsetzung.
			return -1;
		}

		#region Protected methods
		protected override void OnRunStarted()
		{
			base.OnRunStarted();

			RunWizardPage();
		}

		protected override void OnTerminated()
		{
			Tracer.Information(TraceCategories.Default, "UrepPage6WorkItem: OnTerminated");
			base.OnTerminated();
		}
		#endregion Protected methods

		#region Private Methods
		private void RunWizardPage()
		{
			Tracer.Information(TraceCategories.Default, "UrepPage6WorkItem: RunWizardPage");

			if ((DataSetVariables != null) && (DataSetVariables.Rows.Count > 0))
			{
				State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.UrepWizardPage6Params"] = DataSetVariables;
			}

			SmartPartPage = SmartPartManager.AddNewSmartPart(
				@"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.UrepPage6SmartPart",
				@"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.UrepPage6SmartPart",
				this);

		}
		#endregion Private Methods
	}
}
