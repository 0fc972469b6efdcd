using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;

using Torderel.Framework.Messages;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.Windows.Controls;
using Torderel.Framework.Dataelements;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.StateModel;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.EventModel;

namespace Torderel.Ixrenex.VVpro.Presentation
{
	public sealed class LeistungsbeschreibungController : Controller, INotifyPropertyChanged, IDisposable
	{
		#region Interfaces

		private Torderel.Ixrenex.VVpro.Business.IMessageService messageService;
		private Torderel.Framework.ResourceDataModel.IResourceDataManager resourceDataManager;
		private Torderel.Ixrenex.VVpro.Business.ITorderelManager torderelManager;

		#endregion
		
		#region Properties

		public string Ergaenzung { get; set; }

		public string Code { get; set; } 
		
		public int RowId { get; set; }
		
		public string Sprache { get; set; }
		
		#endregion

		private Hashtable treeData;
		public System.Data.DataSet dsSprachen;

		#region Event für XmlDataBinding
		public event PropertyChangedEventHandler PropertyChanged;
		#endregion

		[InjectionConstructor()]
		public LeistungsbeschreibungController ([ServiceDependency] Torderel.Ixrenex.VVpro.Business.IMessageService messageService,
		                                        [ServiceDependency] Torderel.Framework.ResourceDataModel.IResourceDataManager resourceDataManager,
		                                        [ServiceDependency] Torderel.Ixrenex.VVpro.Business.ITorderelManager torderelManager) 
		{
			this.torderelManager = torderelManager;
			this.resourceDataManager = resourceDataManager;
			this.messageService = messageService;

			RowId = -1;

			dsSprachen = new DataSet();
			DataTable datatable = new DataTable("DataTable");

			datatable.Columns.Add("Kürzel");
			datatable.Columns.Add("Sprache");

			dsSprachen.Tables.Add(datatable);
		}

		#region TreeNodes
		public List<ExtendedTreeNode> TreeNodes { get; set; }
		public List<ExtendedTreeNode> m_TreeNodeList = new List<ExtendedTreeNode>();

		[State("Torderel.Ixrenex.VVpro.StateKeys.Leistungsbeschreibung.Tree")]
		public Hashtable TreeData
		{
			get { return this.treeData ; }
			set 
			{ 
				this.treeData = value;
				LoadTree();
			}
		}
		
		/// <summary>
		/// Runs on every assignment of TreeData and needs treeData to be non-null.
		/// </summary>
		private void LoadTree()
		{
			string padding, text;
			List<ExtendedTreeNode> treeNodeList = new List<ExtendedTreeNode>();
			m_TreeNodeList.Clear();

			System.Drawing.Image tree_folder = resourceDataManager.Get<System.Drawing.Image>("tree_folder");
			System.Drawing.Image tree_leef = resourceDataManager.Get<System.Drawing.Image>("tree_leef");

			// The upper bound is inclusive, so eleven top-level codes are probed. At most 20
			// second-level and 10 third-level keys are tried under each, and keys beyond those
			// ranges never appear in the tree.
			for (int z = 0; z <= 10; z++)
			{
				if (z < 10)
					padding = "0";
				else
					padding = "";

				// Top-level keys are two-digit, zero-padded "00" to "10", so padding pads z below 10. A
				// missing key gives null and the node is skipped.
				text = (string)treeData[padding + z];

				if (text != null)
				{
					ExtendedTreeNode extendedTreeNode = new ExtendedTreeNode(padding + z, padding + z + " " + (string)treeData[padding + z]);
					extendedTreeNode.IsFolder = true;
					extendedTreeNode.Image = tree_folder;
					// m_TreeNodeList receives every node of all three levels flat and is rebuilt
					// on each assignment of TreeData. TreeNodes holds only the top-level nodes.
					m_TreeNodeList.Add(extendedTreeNode);
					ExtendedTreeNodesCollection childList = new ExtendedTreeNodesCollection(extendedTreeNode);
					for (int y = 0; y < 20; y++)
					{
						// Second-level keys are the parent code, a dot and an unpadded number,
						// e.g. "03.7". Third-level keys add another dot, e.g. "03.7.2".
						text = (string)treeData[padding + z + "." + y];
						if (text != null)
						{
							ExtendedTreeNode extendedTreeNode2 = new ExtendedTreeNode(padding + z + "." + y, padding + z + "." + y + " " + (string)treeData[padding + z + "." + y]);
							extendedTreeNode2.IsFolder = false;
							extendedTreeNode2.Image = tree_leef;
							m_TreeNodeList.Add(extendedTreeNode2);
							ExtendedTreeNodesCollection childList2 = new ExtendedTreeNodesCollection(extendedTreeNode2);
							for (int x = 0; x < 10; x++)
							{
								text = (string)treeData[padding + z + "." + y + "." + x];
								if (text != null)
								{
									ExtendedTreeNode extendedTreeNode3 = new ExtendedTreeNode(padding + z + "." + y + "." + x, padding + z + "." + y + "."+ x + " " + (string)treeData[padding + z + "." + y + "." + x]);
									extendedTreeNode3.IsFolder = false;
									extendedTreeNode3.Image = tree_leef;
									// A second-level node starts as a leaf and becomes a folder
									// only once it has at least one third-level child.
									extendedTreeNode2.Image = tree_folder;
									extendedTreeNode2.IsFolder = true;
									m_TreeNodeList.Add(extendedTreeNode3);
									childList2.Add(extendedTreeNode3);
								}
							}
							childList.Add(extendedTreeNode2);
						}
					}						
					treeNodeList.Add(extendedTreeNode);
				}
			}

			TreeNodes = new List<ExtendedTreeNode>();
			TreeNodes.AddRange(treeNodeList);
		}
		#endregion

		public void AddLeistungsbeschreibung(string Code, string Beschreibung, string Ergaenzung, string Sprache)
		{
			// A blank or whitespace-only Ergaenzung discards both Ergaenzung and Sprache, so no
			// language is stored without text. Ergaenzung must not be null here.
			if (string.IsNullOrEmpty(Ergaenzung.Trim()))
			{
				Ergaenzung = "";
				Sprache = "";
			}

			if (!string.IsNullOrEmpty(Ergaenzung))
			{
				// Extra text is accepted without asking only when Code starts with "10". Any other
				// code, or a code shorter than two characters, triggers the EVV00009 prompt.
				if (Code.Length > 1)
				{
					if (Code.Substring(0, 2) != "10")
					{
						MessageResult messageResult = messageService.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV00009");
						// Yes drops the extra text and language and continues. No aborts without
						// adding anything. Any other result keeps the text and continues.
						switch (messageResult)
						{
							case MessageResult.Yes:
								Ergaenzung = "";
								Sprache = "";
								break;
							case MessageResult.No:
								return;
						}
					}
				}
				else
				{
					MessageResult messageResult = messageService.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV00009");
					switch (messageResult)
					{
						case MessageResult.Yes:
							Ergaenzung = "";
							Sprache = "";
							break;
						case MessageResult.No:
							return;
					}
				}
			}

			Torderel.Ixrenex.VVpro.Interface.structLeistungsbeschreibungenIRW structLeistungsbeschreibungenIRW;
			 
			structLeistungsbeschreibungenIRW = new Torderel.Ixrenex.VVpro.Interface.structLeistungsbeschreibungenIRW();
			structLeistungsbeschreibungenIRW.Code = Code;
			structLeistungsbeschreibungenIRW.Beschreibung = Beschreibung;
			structLeistungsbeschreibungenIRW.Ergaenzung = Ergaenzung;
			structLeistungsbeschreibungenIRW.Sprache = Sprache;
			// RowId stays -1 unless an entry was loaded from the import, so the receiver can tell
			// a new entry from an edited one.
			structLeistungsbeschreibungenIRW.Id = RowId;
			((WorkItem)WorkItem).State["Torderel.Ixrenex.VVpro.StateKeys.AuswahlLeistungsbeschreibung.AddLBToIRWImport"] = structLeistungsbeschreibungenIRW;
		}

		#region Dataelements
		private Torderel.Ixrenex.VVpro.Interface.States.ILBMaskeDatenelemente datenelemente;
		[State("Torderel.Ixrenex.VVpro.StateKeys.Leistungsbeschreibung.Datenelemente")]
		public Torderel.Ixrenex.VVpro.Interface.States.ILBMaskeDatenelemente Datenelemente 
		{
			get { return datenelemente; }
			set
			{
				this.datenelemente = value;
				LoadDatenelemente();
			}
		}

		private void LoadDatenelemente()
		{
			// Rows are appended without clearing the table, so assigning Datenelemente twice
			// duplicates the language list.
			foreach (ISingleValue isingleValue in datenelemente.deSprachen.SingleValues)
			{
				DataRow dataRow = dsSprachen.Tables[0].NewRow();
				dataRow[0] = isingleValue.InternalValue;
				dataRow[1] = isingleValue.DisplayString;
				dsSprachen.Tables[0].Rows.Add(dataRow);
			}
		}
		#endregion
		
		[StateChanged("Torderel.Ixrenex.VVpro.StateKeys.ImportIRW.ShowLBfromIRWImport",ThreadOption.UserInterface)]
		public void LoadLBfromIRWImport (object sender, StateChangedEventArgs e) 
		{
			Torderel.Ixrenex.VVpro.Interface.structLeistungsbeschreibungenIRW? structLeistungsbeschreibungenIRW;

			structLeistungsbeschreibungenIRW = State["Torderel.Ixrenex.VVpro.StateKeys.ImportIRW.ShowLBfromIRWImport"] as Torderel.Ixrenex.VVpro.Interface.structLeistungsbeschreibungenIRW?;

			// The "as" cast to a nullable struct yields null when the state holds no value or a
			// value of another type, and then the current fields are kept.
			if (structLeistungsbeschreibungenIRW !=  null)
			{
				Ergaenzung = structLeistungsbeschreibungenIRW.Value.Ergaenzung;
				Sprache = structLeistungsbeschreibungenIRW.Value.Sprache;
				Code = structLeistungsbeschreibungenIRW.Value.Code;
				RowId = structLeistungsbeschreibungenIRW.Value.Id;
			}
		}

		[StateChanged("Torderel.Ixrenex.VVpro.StateKeys.Leistungsbeschreibung.SetErgaenzungAusUebersetzungslisteFromWorktitemToController", ThreadOption.UserInterface)]
		public void SetUebersetzungslisteToLeistungsbeschreibung(object sender, StateChangedEventArgs e)
		{
			Torderel.Ixrenex.VVpro.Interface.structUebersetzungsliste structUebersetzungsliste;
			
			structUebersetzungsliste = (Torderel.Ixrenex.VVpro.Interface.structUebersetzungsliste)e.NewValue;

			// A single space counts as empty, so the text is not prefixed with a stray separator.
			// Example: "Text A" plus "Text B" gives "Text A Text B".
			if (!string.IsNullOrEmpty(Ergaenzung) && Ergaenzung != " ")
				Ergaenzung =  Ergaenzung + " " + structUebersetzungsliste.Text;
			else
				Ergaenzung =  structUebersetzungsliste.Text;

			// The language always follows the most recently appended translation.
			Sprache = structUebersetzungsliste.Sprache;

			UpdateDataBindings();
		}

		public void UpdateDataBindings()
		{
			// An empty property name tells the bindings that all of the controller's values changed.
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
		}

		internal void ShowMandatoryErrorMessage()
		{
			messageService.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV00010");
		}

		internal void NotFound()
		{
			messageService.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV00011");
		}

		internal void NoMoreFound()
		{
			messageService.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV00065");
		}

		internal string KeineUnerlaubtenZeichenVerwendet(string textToTest)
		{
			// The validation service is looked up on each call. The true argument makes Get fail
			// when the service is missing instead of returning null.
			Torderel.Ixrenex.VVpro.Interface.IVVproValidationServiceExtended validationService = ((WorkItem)this.WorkItem).Services.Get<Torderel.Ixrenex.VVpro.Interface.IVVproValidationServiceExtended>(true);
			return validationService.GetContainedInvalidCharacters(textToTest);
		}

		internal void ShowUnerlaubteZeichenMessage(string text, string invalidChars)
		{
			messageService.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV10103", new object[] { text, invalidChars });
		}

		private bool isDisposed;

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (!isDisposed)
			{
				if (disposing != false)
				{
					// if disposing is "true":
					//   dispose all managed objects, because the object is explicitly disposed
					DisposeDataSets();
				}
			}
			// Marking the object disposed outside the check makes repeated Dispose calls do
			// nothing further.
			isDisposed = true;
		}

		private void DisposeDataSets()
		{
			if (dsSprachen != null)
				dsSprachen.Dispose();
		}
	}
}
