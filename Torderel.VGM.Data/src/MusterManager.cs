using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Torderel.IXRENEX.Business;
using Torderel.IXRENEX.Data;
using Torderel.Framework.Data;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;
using Torderel.VGM.Interface;

namespace Torderel.VGM.Data
{
  /// <summary>
  /// Manager für allgemeine Aufgaben zum Musterverwaltung
  /// </summary>
  [Service(typeof(IMusterManager))]
  public sealed class MusterManager : IMusterManager
  {
    #region constructor / destructor

    public MusterManager([ServiceDependency] IConnectionManager connectionManager,
                         [ServiceDependency] WorkItem workItem,
                         [ServiceDependency] IApplicationContext applicationContext,
                         [ServiceDependency] IDatenzugriffProvider datenzugriffProvider)
    {
      this.connectionManager = connectionManager;
      this.workItem = workItem;
      this.applicationContext = applicationContext;

      this.datenzugriffProvider = datenzugriffProvider;

      // Without a work item the IXRENEX data manager stays null, and every method that reads or writes
      // firm-wide storage would then fail on first use.
      if (workItem != null)
        this.ixrenexDataManager = this.workItem.Services.Get<IEGSDataManager>();
    }
    #endregion

    #region private members
    /// <summary>
    /// Storage kind used for own templates. New records are created with it and deletion passes it
    /// as a string, so both must stay in step.
    /// </summary>
    private const int DefaultArtAblageKanzleiweit = 0;
    private readonly IConnectionManager connectionManager;
    private readonly WorkItem workItem;
    private readonly IApplicationContext applicationContext;
    private readonly IDatenzugriffProvider datenzugriffProvider;
    private readonly IEGSDataManager ixrenexDataManager;
    private IDatenzugriff datenzugriff;
    private IDatenzugriff InstanceDatenzugriff
    {
      // The data access instance is created on first use and then cached for the lifetime of this
      // manager, so every later call reads the same instance.
      get { return this.datenzugriff ?? (this.datenzugriff = this.datenzugriffProvider.InstanceDatenzugriff(this.applicationContext.ProgramDirectory)); }
    }

    #endregion

    #region IMusterManager Member

    public IMaskenDatenMusterauswahl CreateMaskenDatenMusterauswahl()
    {
      IMaskenDatenMusterauswahl maskenDatenMusterauswahl = new MaskenDatenMusterauswahl();

      this.AddStandardTemplates(maskenDatenMusterauswahl);
      this.AddOwnTemplates(maskenDatenMusterauswahl);

      // Sorting runs after both sources are added, so built-in and own templates are mixed into
      // one list ordered by title.
      GetSortedListMusterauswahl(maskenDatenMusterauswahl);

      return maskenDatenMusterauswahl;
    }

    public void RefreshMaskenDatenMusterauswahl(IMaskenDatenMusterauswahl maskenDatenMusterauswahl)
    {
      maskenDatenMusterauswahl.MusterInListe.Clear();
      this.AddStandardTemplates(maskenDatenMusterauswahl);
      this.AddOwnTemplates(maskenDatenMusterauswahl);
      GetSortedListMusterauswahl(maskenDatenMusterauswahl);
    }
    /// <summary>
    /// Rebuilds the list as copies ordered by title with the default string comparer. OrderBy is
    /// stable, so equal titles keep their insertion order. The source collection is cleared and
    /// refilled in place, so callers holding a reference to it see the new order.
    /// </summary>
    private static void GetSortedListMusterauswahl(IMaskenDatenMusterauswahl maskenDatenMusterauswahl)
    {
      List<MaskenDatenMusterInListe> musterInListe = maskenDatenMusterauswahl.MusterInListe.Select(
        vertragInListe => new MaskenDatenMusterInListe
                       {
            AblageId = vertragInListe.AblageId,
                         Id = vertragInListe.Id,
                         Bezeichnung = vertragInListe.Bezeichnung,
                         Quelle = vertragInListe.Quelle,
                         InternalData = vertragInListe.InternalData,
                         Stand = vertragInListe.Stand
                       }).OrderBy(o => o.Bezeichnung).ToList();

      maskenDatenMusterauswahl.MusterInListe.Clear();

      foreach (MaskenDatenMusterInListe vertragInListe in musterInListe)
      {
        maskenDatenMusterauswahl.MusterInListe.Add(vertragInListe);
      }
    }

    private void AddStandardTemplates(IMaskenDatenMusterauswahl maskenDatenMusterauswahl)
    {
      List<DatenzugriffGlobals.DatenMuster> musterSchreibenTorderel = this.InstanceDatenzugriff.MusterSchreibenTorderel;
      List<DatenzugriffGlobals.DatenBezeichnung> bezeichnungen = this.InstanceDatenzugriff.Bezeichnungen;
      List<DatenzugriffGlobals.DatenQuelle> quellen = this.InstanceDatenzugriff.Quellen;
      


      foreach (DatenzugriffGlobals.DatenMuster muster in musterSchreibenTorderel)
      {
        MaskenDatenMusterInListe vertragInListe = new MaskenDatenMusterInListe
                                                  {
            Id = muster.guidMuster,
                                                      Bezeichnung = FindBezeichnung(muster.guidBezeichnungen[0], bezeichnungen),
                                                      Quelle = FindQuelle(muster.guidQuelle, quellen),
                                                      Stand = muster.dtStand,
                                                  InternalData = muster
                                                };

        maskenDatenMusterauswahl.MusterInListe.Add(vertragInListe);
      }
    }
    private void AddOwnTemplates(IMaskenDatenMusterauswahl maskenDatenMusterauswahl)
    {
      IList<IAblage_Kanzleiweit> ablageKanzleiweitList = ixrenexDataManager.ReadAblageKanzleiweit();
      IList<IDokumente_Kanzleiweit> dokumentKanzleiweitList = ixrenexDataManager.ReadAlleDokumenteKanzleiweit();
      IList<IDokBinary_Kanzleiweit> dokBinaryKanzleiweitList = ixrenexDataManager.ReadAlleDokBinaryKanzleiweit();

      // ToDictionary throws on a duplicate key, so each storage id may occur only once in these
      // lists. Among the documents this applies after the "MUB" filter.
      Dictionary<int, IAblage_Kanzleiweit> ablageKanzleiweitDictionary = ablageKanzleiweitList.ToDictionary(ablageKanzleiweit => ablageKanzleiweit.IdAblageKanzleiweit);
      Dictionary<int, IDokumente_Kanzleiweit> dokumentKanzleiweitDictionary = dokumentKanzleiweitList.Where(dokumentKanzleiweit => dokumentKanzleiweit.ArtDokument.Equals("MUB")).ToDictionary(dokumentKanzleiweit => dokumentKanzleiweit.IdAblageKanzleiweit);
      Dictionary<int, IDokBinary_Kanzleiweit> dokBinaryKanzleiweitDictionary = dokBinaryKanzleiweitList.ToDictionary(dokBinaryKanzleiweit => dokBinaryKanzleiweit.IdAblageKanzleiweit);

      foreach (IDokumente_Kanzleiweit dokumentKanzleiweit in dokumentKanzleiweitDictionary.Values)
      {
        // The indexer throws if a document has no storage row with the same id, so every listed
        // document needs a matching storage entry.
        IAblage_Kanzleiweit ablageKanzleiweit = ablageKanzleiweitDictionary[dokumentKanzleiweit.IdAblageKanzleiweit];
        MaskenDatenMusterInListe vertragInListe = new MaskenDatenMusterInListe
                                                  {
            Id = Guid.Empty,
            Bezeichnung = ablageKanzleiweit.Bezeichnung,
            Quelle = dokumentKanzleiweit.Quelle,
            Stand = DateTime.Parse(dokumentKanzleiweit.Stand, CultureInfo.InvariantCulture),
            InternalData = null,
            AblageId = dokumentKanzleiweit.IdAblageKanzleiweit
        };

        maskenDatenMusterauswahl.MusterInListe.Add(vertragInListe);
      }
    }

    public IMaskenDatenVertragsauswahl CreateMaskenDatenVertragsauswahl(Guid? filterRechtsgebietGuid)
    {
      IMaskenDatenVertragsauswahl maskenDatenVertragsauswahl = new MaskenDatenVertragsauswahl();

      this.AddStandardContractTemplates(filterRechtsgebietGuid, maskenDatenVertragsauswahl);
      this.AddOwnContractTemplates(filterRechtsgebietGuid, maskenDatenVertragsauswahl);
      this.AddOwnContractTemplatesFromVTA(filterRechtsgebietGuid, maskenDatenVertragsauswahl);
      GetSortedListVertragsauswahl(maskenDatenVertragsauswahl);

      return maskenDatenVertragsauswahl;
    }
    public void RefreshMaskenDatenVertragsauswahl(IMaskenDatenVertragsauswahl maskenDatenVertragsauswahl, Guid? filterRechtsgebietGuid)
    {
      maskenDatenVertragsauswahl.VertragInListe.Clear();
      this.AddStandardContractTemplates(filterRechtsgebietGuid, maskenDatenVertragsauswahl);
      this.AddOwnContractTemplates(filterRechtsgebietGuid, maskenDatenVertragsauswahl);
      this.AddOwnContractTemplatesFromVTA(filterRechtsgebietGuid, maskenDatenVertragsauswahl);
      GetSortedListVertragsauswahl(maskenDatenVertragsauswahl);
    }
    private static void GetSortedListVertragsauswahl(IMaskenDatenVertragsauswahl maskenDatenVertragsauswahl)
    {
      List<MaskenDatenVertragInListe> vertragInListe = maskenDatenVertragsauswahl.VertragInListe.Select(
        vertragInListe1 => new MaskenDatenVertragInListe
                           {
            AblageId = vertragInListe1.AblageId,
            Id = vertragInListe1.Id,
                        Bezeichnung = vertragInListe1.Bezeichnung,
                        Quelle = vertragInListe1.Quelle,
                        Rechtsgebiet = vertragInListe1.Rechtsgebiet,
                        Stand = vertragInListe1.Stand,
            Vertragsassistent = vertragInListe1.Vertragsassistent,
                        InternalData = vertragInListe1.InternalData
                      }).OrderBy(o => o.Bezeichnung).ToList();

      maskenDatenVertragsauswahl.VertragInListe.Clear();

      foreach (MaskenDatenVertragInListe vertragInListe1 in vertragInListe)
      {
        maskenDatenVertragsauswahl.VertragInListe.Add(vertragInListe1);
      }
    }

    private void AddStandardContractTemplates(Guid? filterRechtsgebietGuid, IMaskenDatenVertragsauswahl maskenDatenVertragsauswahl)
    {

      
      List<DatenzugriffGlobals.DatenMuster> musterVertraegeTorderel = this.InstanceDatenzugriff.MusterVertraegeTorderel;
      List<DatenzugriffGlobals.DatenBezeichnung> bezeichnungen = this.InstanceDatenzugriff.Bezeichnungen;
      List<DatenzugriffGlobals.DatenQuelle> quellen = this.InstanceDatenzugriff.Quellen;
      List<DatenzugriffGlobals.DatenRechtsgebiet> rechtsgebiete = this.InstanceDatenzugriff.Rechtsgebiete;

      

      foreach (DatenzugriffGlobals.DatenMuster muster in musterVertraegeTorderel)
      {
        // With no filter every built-in contract is taken. Otherwise it must list the legal area
        // among its GUIDs, while the shown area is always the first GUID in its list.
        if (!filterRechtsgebietGuid.HasValue || IsGuidInList(filterRechtsgebietGuid.Value, muster.guidRechtsgebiete))
        {
          MaskenDatenVertragInListe vertragInListe = new MaskenDatenVertragInListe
                                                     {
            Id = muster.guidMuster,
                                                         Bezeichnung = FindBezeichnung(muster.guidBezeichnungen[0], bezeichnungen),
                                                         Quelle = FindQuelle(muster.guidQuelle, quellen),
                                                         Rechtsgebiet = FindRechtsgebiet(muster.guidRechtsgebiete[0], rechtsgebiete),
                                                         Stand = muster.dtStand,
                                                         Vertragsassistent = !string.IsNullOrEmpty(muster.sAssistent),
                                                         InternalData = muster
          };

          maskenDatenVertragsauswahl.VertragInListe.Add(vertragInListe);
        }
      }
    }

    private void AddOwnContractTemplates(Guid? filterRechtsgebietGuid, IMaskenDatenVertragsauswahl maskenDatenVertragsauswahl)
    {
      List<DatenzugriffGlobals.DatenRechtsgebiet> rechtsgebiete = this.InstanceDatenzugriff.Rechtsgebiete;
      IList<IAblage_Kanzleiweit> ablageKanzleiweitList = ixrenexDataManager.ReadAblageKanzleiweit();
      IList<IDokumente_Kanzleiweit> dokumentKanzleiweitList = ixrenexDataManager.ReadAlleDokumenteKanzleiweit();
      Dictionary<int, IAblage_Kanzleiweit> ablageKanzleiweitDictionary = ablageKanzleiweitList.ToDictionary(ablageKanzleiweit => ablageKanzleiweit.IdAblageKanzleiweit);

      Dictionary<int, IDokumente_Kanzleiweit> dokumentKanzleiweitDictionary =
              dokumentKanzleiweitList.Where(
                      dokumentKanzleiweit => dokumentKanzleiweit.ArtDokument.Equals("MUV")
                                    && (!filterRechtsgebietGuid.HasValue || filterRechtsgebietGuid.ToString().Equals(dokumentKanzleiweit.Rechtsgebiet)))
                                    .ToDictionary(dokumentKanzleiweit => dokumentKanzleiweit.IdAblageKanzleiweit);

      foreach (IDokumente_Kanzleiweit dokumentKanzleiweit in dokumentKanzleiweitDictionary.Values)
      {
        IAblage_Kanzleiweit ablageKanzleiweit = ablageKanzleiweitDictionary[dokumentKanzleiweit.IdAblageKanzleiweit];
        MaskenDatenVertragInListe vertragInListe = new MaskenDatenVertragInListe
                                                   {
            Id = Guid.Empty,
            Bezeichnung = ablageKanzleiweit.Bezeichnung,
            Quelle = dokumentKanzleiweit.Quelle,
            Stand = DateTime.Parse(dokumentKanzleiweit.Stand, CultureInfo.InvariantCulture),
            InternalData = null,
            AblageId = dokumentKanzleiweit.IdAblageKanzleiweit,
            Rechtsgebiet = FindRechtsgebiet(new Guid(dokumentKanzleiweit.Rechtsgebiet), rechtsgebiete),
                                                     Vertragsassistent = false
        };
        maskenDatenVertragsauswahl.VertragInListe.Add(vertragInListe);
      }
    }

    private void AddOwnContractTemplatesFromVTA(Guid? filterRechtsgebietGuid, IMaskenDatenVertragsauswahl maskenDatenVertragsauswahl)
    {
      var rechtsgebiete = this.InstanceDatenzugriff.Rechtsgebiete;
      IList<IAblage_Kanzleiweit> ablageKanzleiweitList = ixrenexDataManager.ReadAblageKanzleiweit();
      IList<IDokumente_Kanzleiweit> dokumentKanzleiweitList = ixrenexDataManager.ReadAlleDokumenteKanzleiweit();
      Dictionary<int, IAblage_Kanzleiweit> ablageKanzleiweitDictionary = ablageKanzleiweitList.ToDictionary(ablageKanzleiweit => ablageKanzleiweit.IdAblageKanzleiweit);

      Dictionary<int, IDokumente_Kanzleiweit> dokumentKanzleiweitDictionary =
              dokumentKanzleiweitList.Where(
                      dokumentKanzleiweit => dokumentKanzleiweit.DokFormat.Equals("ezf")
                                    && (!filterRechtsgebietGuid.HasValue || filterRechtsgebietGuid.ToString().Equals(dokumentKanzleiweit.Rechtsgebiet)))
                                    .ToDictionary(dokumentKanzleiweit => dokumentKanzleiweit.IdAblageKanzleiweit);

      foreach (IDokumente_Kanzleiweit dokumentKanzleiweit in dokumentKanzleiweitDictionary.Values)
      {
        IAblage_Kanzleiweit ablageKanzleiweit = ablageKanzleiweitDictionary[dokumentKanzleiweit.IdAblageKanzleiweit];
        MaskenDatenVertragInListe vertragInListe = new MaskenDatenVertragInListe
        {
          Id = Guid.Empty,
          Bezeichnung = ablageKanzleiweit.Bezeichnung,
          Quelle = dokumentKanzleiweit.Quelle,
          Stand = null,
          InternalData = null,
          AblageId = dokumentKanzleiweit.IdAblageKanzleiweit,
          Rechtsgebiet = FindRechtsgebiet(new Guid(dokumentKanzleiweit.Rechtsgebiet), rechtsgebiete),
          Vertragsassistent = true
        };
        maskenDatenVertragsauswahl.VertragInListe.Add(vertragInListe);
      }
    }
    private static bool IsGuidInList(Guid guid, IEnumerable<Guid> guids)
    {
      return guids.Any(guidInList => guidInList == guid);
    }

    private static string FindRechtsgebiet(Guid guid, List<DatenzugriffGlobals.DatenRechtsgebiet> rechtsgebiete)
    {
      // List.Find returns the element type's default when nothing matches, so each lookup assumes
      // the GUID exists in the list.
      return rechtsgebiete.Find(elem => elem.guidRechtsgebiet == guid).sRechtsgebiet;
    }
    private static string FindBezeichnung(Guid guid, List<DatenzugriffGlobals.DatenBezeichnung> bezeichnungen)
    {
      return bezeichnungen.Find(elem => elem.guidBezeichnung == guid).sBezeichnung;
    }
    private static string FindQuelle(Guid guid, List<DatenzugriffGlobals.DatenQuelle> quellen)
    {
      return quellen.Find(elem => elem.guidQuelle == guid).sQuelle;
    }

    /// <summary>
    /// Returns the name itself when a source with that exact name exists. It is used only to test
    /// for existence.
    /// </summary>
    private static string FindQuellenname(string name, List<DatenzugriffGlobals.DatenQuelle> quellen)
    {
      return quellen.Find(elem => elem.sQuelle == name).sQuelle;
    }

    public IMaskenDatenDokument CreateMaskenDatenDokument(string musterdokumentTyp)
    {
      MaskenDatenDokument newDoc = new MaskenDatenDokument();

      // An AblageId of -1 marks a document not yet stored. SaveDokument relies on it to create new
      // records.
      int ablageId = -1;
      string typ = musterdokumentTyp.ToString(CultureInfo.InvariantCulture);
      DateTime stand = DateTime.Today;

      FillMaskenDatenDokument(newDoc, typ, ablageId, stand);
      return newDoc;
    }

    public IMaskenDatenDokument CreateMaskenDatenDokument(int idAblage)
    {
      MaskenDatenDokument newDoc = new MaskenDatenDokument();

      IAblage_Kanzleiweit ablageKanzleiweitList = ixrenexDataManager.ReadSingleAblageKanzleiweit(idAblage);
      IDokumente_Kanzleiweit dokumentKanzleiweitList = ixrenexDataManager.ReadSingleDokumentKanzleiweit(idAblage);

      string typ = dokumentKanzleiweitList.ArtDokument;
      // Parsing uses the invariant culture to match the format written by SaveDokument.
      DateTime stand = DateTime.Parse(dokumentKanzleiweitList.Stand, CultureInfo.InvariantCulture);

      FillMaskenDatenDokument(newDoc, typ, idAblage, stand);
      newDoc.Bezeichnung = ablageKanzleiweitList.Bezeichnung;
      newDoc.Notiz = ablageKanzleiweitList.Notiz;
      newDoc.Quelle = dokumentKanzleiweitList.Quelle;
      // The stored area must be a valid GUID string, otherwise this throws.
      newDoc.RechtsgebietId = new Guid(dokumentKanzleiweitList.Rechtsgebiet);
      
      return newDoc;
    }
    private void FillMaskenDatenDokument(MaskenDatenDokument newDoc, string typ, int ablageId, DateTime stand)
    {
      List<DatenzugriffGlobals.DatenBezeichnung> bezeichnungen = this.InstanceDatenzugriff.Bezeichnungen;
      List<DatenzugriffGlobals.DatenRechtsgebiet> rechtsgebiete = this.InstanceDatenzugriff.Rechtsgebiete;
      
      IList<string> savedUniqueDocumentNames = RetrieveSavedUniqueDocumentNames();
      IList<string> savedSourceNames = RetrieveSavedSourceNames();

      newDoc.AblageId = ablageId;
      newDoc.Typ = typ;
      newDoc.Stand = stand;
      
      List<string> tempBezeichnungen = bezeichnungen.Select(bezeichnung => bezeichnung.sBezeichnung).ToList();
      // Names already saved are added only if missing, so the list holds no duplicates. Sort then
      // uses the current culture's comparer.
      tempBezeichnungen.AddRange(savedUniqueDocumentNames.Where( name => !tempBezeichnungen.Contains(name)));
      tempBezeichnungen.Sort();
      foreach (var bezeichnung in tempBezeichnungen)
      {
        newDoc.Bezeichnungen.Add(bezeichnung);
      }

      // Saved sources get Guid.Empty as id because they exist only by name.
      foreach (string savedSourceName in savedSourceNames)
      {
        newDoc.Quellen.Add(new MaskenDatenQuelle { Bezeichnung = savedSourceName, Id = Guid.Empty });
      }
      foreach (DatenzugriffGlobals.DatenRechtsgebiet rechtsgebiet in rechtsgebiete)
      {
        newDoc.Rechtsgebiete.Add(new MaskenDatenRechtsgebiet { Bezeichnung = rechtsgebiet.sRechtsgebiet, Id = rechtsgebiet.guidRechtsgebiet });
      }
    }

    private IList<string> RetrieveSavedUniqueDocumentNames()
    {
      List<string> savedUniqueNames = new List<string>();
      IList<IAblage_Kanzleiweit> ablageKanzleiweitList = ixrenexDataManager.ReadAblageKanzleiweit();
      IList<IDokumente_Kanzleiweit> dokumentKanzleiweitList = ixrenexDataManager.ReadAlleDokumenteKanzleiweit();
      Dictionary<int, IAblage_Kanzleiweit> ablageKanzleiweitDictionary = ablageKanzleiweitList.ToDictionary(ablageKanzleiweit => ablageKanzleiweit.IdAblageKanzleiweit);
      Dictionary<int, IDokumente_Kanzleiweit> dokumentKanzleiweitDictionary =
              dokumentKanzleiweitList.Where(
                      dokumentKanzleiweit => dokumentKanzleiweit.ArtDokument.Equals("MUV") ||
                                             dokumentKanzleiweit.ArtDokument.Equals("MUB")).ToDictionary(
                                                     dokumentKanzleiweit => dokumentKanzleiweit.IdAblageKanzleiweit);
      foreach (IDokumente_Kanzleiweit dokumentKanzleiweit in dokumentKanzleiweitDictionary.Values)
      {
        IAblage_Kanzleiweit ablageKanzleiweit = ablageKanzleiweitDictionary[dokumentKanzleiweit.IdAblageKanzleiweit];
        if (!savedUniqueNames.Contains(ablageKanzleiweit.Bezeichnung))
        {
          savedUniqueNames.Add(ablageKanzleiweit.Bezeichnung);
        }
      }

      return savedUniqueNames;
    }
    private IList<string> RetrieveSavedSourceNames()
    {
      List<string> savedNames = new List<string>();
      
      IList<IAblage_Kanzleiweit> ablageKanzleiweitList = ixrenexDataManager.ReadAblageKanzleiweit();
      IList<IDokumente_Kanzleiweit> dokumentKanzleiweitList = ixrenexDataManager.ReadAlleDokumenteKanzleiweit();

      Dictionary<int, IAblage_Kanzleiweit> ablageKanzleiweitDictionary = ablageKanzleiweitList.ToDictionary(ablageKanzleiweit => ablageKanzleiweit.IdAblageKanzleiweit);

      Dictionary<int, IDokumente_Kanzleiweit> dokumentKanzleiweitDictionary =
              dokumentKanzleiweitList.Where(
                      dokumentKanzleiweit => dokumentKanzleiweit.ArtDokument.Equals("QEL")).ToDictionary(dokumentKanzleiweit => dokumentKanzleiweit.IdAblageKanzleiweit);

      foreach (IDokumente_Kanzleiweit dokumentKanzleiweit in dokumentKanzleiweitDictionary.Values)
      {
        IAblage_Kanzleiweit ablageKanzleiweit = ablageKanzleiweitDictionary[dokumentKanzleiweit.IdAblageKanzleiweit];
        if (!savedNames.Contains(ablageKanzleiweit.Bezeichnung))
        {
          savedNames.Add(ablageKanzleiweit.Bezeichnung);
        }
      }

      return savedNames;
    }
    /// <summary>
    /// The source is written before the document, so a newly typed source is already stored when
    /// the document refers to it by name.
    /// </summary>
    public void SaveMaskenDatenDokument(IMaskenDatenDokument maskenDatenDokument)
    {
      this.SaveQuelle(maskenDatenDokument);
      this.SaveDokument(maskenDatenDokument);
    }

    public DocumentDescriptor CreateDocumentDescriptor(int idAblage)
    {
      IAblage_Kanzleiweit ablageKanzleiweitList = ixrenexDataManager.ReadSingleAblageKanzleiweit(idAblage);
      IDokumente_Kanzleiweit dokumentKanzleiweitList = ixrenexDataManager.ReadSingleDokumentKanzleiweit(idAblage);
      IList<IDokBinary_Kanzleiweit> dokBinaryKanzleiweitList = ixrenexDataManager.ReadDokBinaryKanzleiweitByIdAblageKanzleiweit(idAblage);

      return new DocumentDescriptor
                                              {
        IdAblageKanzleiweit = idAblage,
        DocBinaryPath = dokBinaryKanzleiweitList[0].BinaryPath,
        DocumentName = ablageKanzleiweitList.Bezeichnung,
        Notice = ablageKanzleiweitList.Notiz,
        Stand = DateTime.Parse(dokumentKanzleiweitList.Stand, CultureInfo.InvariantCulture)
      };
    }

    public byte[] GetDokBinary(int idAblage)
    {
      IList<IDokBinary_Kanzleiweit> dokBinaryKanzleiweitList = ixrenexDataManager.ReadDokBinaryKanzleiweitByIdAblageKanzleiweit(idAblage);
      return dokBinaryKanzleiweitList[0].BinaryValue;
    }

    public string DokumentArt(int ablageId)
    {
      IDokumente_Kanzleiweit dokumentKanzleiweit = ixrenexDataManager.ReadSingleDokumentKanzleiweit(ablageId);
      return dokumentKanzleiweit.ArtDokument;
    }

    private void SaveQuelle(IMaskenDatenDokument dokument)
    {
      // A new "QEL" source record is written only when the chosen source name is not already among
      // the offered sources. The match is exact and case-sensitive.
      if (dokument.Quellen.FirstOrDefault(s => s.Bezeichnung.Equals(dokument.Quelle)) == null)
      {
        IDokumente_Kanzleiweit newSource = ixrenexDataManager.WriteDokumentKanzleiweit(-1, dokument.Quelle, null, null, "QEL", string.Empty, null, -1, this.applicationContext.CompVersion, null);
      }
    }
    private void SaveDokument(IMaskenDatenDokument dokument)
    {
      IAblage_Kanzleiweit ablageKanzleiweit;
      IDokumente_Kanzleiweit dokumentKanzleiweit;
      IDokBinary_Kanzleiweit dokBinaryKanzleiweit;

      IDocumentConverter documentConverter = this.workItem.Services.Get<IDocumentConverter>();

      // -1 means a new template, so all three records are created fresh. Otherwise the existing
      // records for this storage id are loaded and overwritten.
      if (dokument.AblageId == -1)
      {
        ablageKanzleiweit = ixrenexDataManager.CreateInstance<IAblage_Kanzleiweit>();
        dokumentKanzleiweit = ixrenexDataManager.CreateInstance<IDokumente_Kanzleiweit>();
        dokBinaryKanzleiweit = ixrenexDataManager.CreateInstance<IDokBinary_Kanzleiweit>();
        ablageKanzleiweit.ArtAblage = DefaultArtAblageKanzleiweit;
      }
      else
      {
        ablageKanzleiweit = ixrenexDataManager.ReadSingleAblageKanzleiweit(dokument.AblageId);
        dokumentKanzleiweit = ixrenexDataManager.ReadSingleDokumentKanzleiweit(dokument.AblageId);
        dokBinaryKanzleiweit = ixrenexDataManager.ReadSingleDokBinaryKanzleiweit(dokument.AblageId);
      }

      DateTime today = DateTime.Now;

      ablageKanzleiweit.Bezeichnung = dokument.Bezeichnung;
      ablageKanzleiweit.DatAenderung = today;
      ablageKanzleiweit.Notiz = dokument.Notiz;
      ablageKanzleiweit.ProgVersion = this.applicationContext.CompVersion;
      // The returned storage record is kept because it carries the id that the document and binary
      // records link to.
      ablageKanzleiweit = ixrenexDataManager.WriteAblageKanzleiweit(ablageKanzleiweit);

      dokumentKanzleiweit.IdAblageKanzleiweit = ablageKanzleiweit.IdAblageKanzleiweit;
      dokumentKanzleiweit.ArtDokument = dokument.Typ;
      if (dokument.AblageId == -1)
      {
        dokumentKanzleiweit.DokFormat = string.Empty;
        dokumentKanzleiweit.DokOrgGUId = null;
        dokumentKanzleiweit.DokumentInhalt = null;
      }
      // The date is written as an invariant short date, month/day/four-digit year, which the
      // invariant DateTime.Parse calls read back.
      dokumentKanzleiweit.Stand = dokument.Stand.Date.ToString("d", CultureInfo.InvariantCulture);
      dokumentKanzleiweit.Rechtsgebiet = dokument.RechtsgebietId.ToString();
      dokumentKanzleiweit.Quelle = dokument.Quelle;
      ixrenexDataManager.WriteDokumenteKanzleiweit(dokumentKanzleiweit);
      // For an existing template only the metadata is updated. The stored binary and its path stay
      // unchanged.
      if (dokument.AblageId != -1)
      {
        return;
      }
        dokBinaryKanzleiweit.IdAblageKanzleiweit = ablageKanzleiweit.IdAblageKanzleiweit;
      // The file at Pfad is read into the record here, so it must exist when saving a new
      // template.
      dokBinaryKanzleiweit.BinaryValue = documentConverter.ToByteArray(dokument.Pfad);
      dokBinaryKanzleiweit.BinaryPath = dokument.Pfad;
        ixrenexDataManager.WriteDokBinaryKanzleiweit(dokBinaryKanzleiweit);
      }

    public void DeleteDokument(int ablageId)
    {
      // Deletes by storage id, passing the default storage kind as a string.
      ixrenexDataManager.DeleteAblageKanzleiweit(ablageId, DefaultArtAblageKanzleiweit.ToString(CultureInfo.InvariantCulture));
    }

    public Guid? RetrieveRechtsgebietId(string bezeichnung)
    {
      Guid? retValue = null;
      // Underscores in the name are read as spaces, and matching ignores case. For example,
      // "Arbeits_recht" matches "Arbeits Recht". Only the first match is returned, and null is
      // returned when none matches.
      string bezeichnungMitLeerzeichen = bezeichnung.Replace("_", " ");
      foreach (var rechtsgebiet in InstanceDatenzugriff.Rechtsgebiete.Where(rechtsgebiet => rechtsgebiet.sRechtsgebiet.Equals(bezeichnungMitLeerzeichen, StringComparison.InvariantCultureIgnoreCase)))
      {
        retValue = rechtsgebiet.guidRechtsgebiet;
        break;
      }

      return retValue;
    }
    public Guid? RetrieveRechtsgebietIdFromMusterPath(string path)
    {
      List<DatenzugriffGlobals.DatenMuster> musterVertraegeTorderel = this.InstanceDatenzugriff.MusterVertraegeTorderel;
      Guid? retValue = null;
      // Forward slashes become the platform separator before comparing, because stored paths are
      // compared case-insensitively as they stand. The first matching template gives its first
      // legal area, and null is returned when there is none.
      string pathWithBackslash = path.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);
      foreach (var muster in musterVertraegeTorderel.Where(muster => muster.sFilePath.Equals(pathWithBackslash, StringComparison.InvariantCultureIgnoreCase)))
      {
        retValue = muster.guidRechtsgebiete[0];
        break;
        
      }

      return retValue;
    }

    public void SaveTemplateDocument(DatenzugriffGlobals.DatenMuster templateDocument, string strBezeichnung, string strEigeneQuelle)
    {
      // A source record is written only when an own source name is given. The document is saved in
      // either case.
      if (!string.IsNullOrEmpty(strEigeneQuelle))
      {
        this.SaveQuelle(templateDocument, strEigeneQuelle);
      }
      this.SaveDokument(templateDocument, strBezeichnung, strEigeneQuelle);
    }

    private void SaveQuelle(DatenzugriffGlobals.DatenMuster dokument, string strEigeneQuelle)
    {
      List<DatenzugriffGlobals.DatenQuelle> quellen = this.InstanceDatenzugriff.Quellen;

      

      if (string.IsNullOrEmpty(FindQuellenname(strEigeneQuelle, quellen)))
      {
        IDokumente_Kanzleiweit newSource = ixrenexDataManager.WriteDokumentKanzleiweit(-1, strEigeneQuelle, null, null, "QEL", string.Empty, null, -1, this.applicationContext.CompVersion, null);
      }
    }

    private void SaveDokument(DatenzugriffGlobals.DatenMuster dokument, string strBezeichnung, string strEigeneQuelle)
    {
      List<DatenzugriffGlobals.DatenRechtsgebiet> rechtsgebiete = this.InstanceDatenzugriff.Rechtsgebiete;
      IAblage_Kanzleiweit ablageKanzleiweit;
      IDokumente_Kanzleiweit dokumentKanzleiweit;
      IDokBinary_Kanzleiweit dokBinaryKanzleiweit;
      // Only the first legal area of the template is stored. A template with an empty area list
      // throws here.
      var strRechtsgebiet = dokument.guidRechtsgebiete[0].ToString();

      IDocumentConverter documentConverter = this.workItem.Services.Get<IDocumentConverter>();

      ablageKanzleiweit = ixrenexDataManager.CreateInstance<IAblage_Kanzleiweit>();
      dokumentKanzleiweit = ixrenexDataManager.CreateInstance<IDokumente_Kanzleiweit>();
      dokBinaryKanzleiweit = ixrenexDataManager.CreateInstance<IDokBinary_Kanzleiweit>();
      // Uses storage kind 0, the same value as DefaultArtAblageKanzleiweit, so DeleteDokument can
      // remove these copies.
      ablageKanzleiweit.ArtAblage = 0;

      DateTime today = DateTime.Now;

      ablageKanzleiweit.Bezeichnung = strBezeichnung;
      ablageKanzleiweit.DatAenderung = today;
      ablageKanzleiweit.Notiz = dokument.sNotiz;
      ablageKanzleiweit.ProgVersion = this.applicationContext.CompVersion;
      ablageKanzleiweit = ixrenexDataManager.WriteAblageKanzleiweit(ablageKanzleiweit);

      dokumentKanzleiweit.IdAblageKanzleiweit = ablageKanzleiweit.IdAblageKanzleiweit;
      // Letter templates are stored as "MUB" and all other types as "MUV". These are the kinds the
      // selection lists filter on.
      dokumentKanzleiweit.ArtDokument = dokument.eMusterTyp == DatenzugriffGlobals.MusterTyp.Brief ? "MUB" : "MUV";
      dokumentKanzleiweit.DokFormat = string.Empty;
      dokumentKanzleiweit.DokOrgGUId = null;
      dokumentKanzleiweit.DokumentInhalt = null;
      dokumentKanzleiweit.Stand = dokument.dtStand.Date.ToString("d", CultureInfo.InvariantCulture);
      dokumentKanzleiweit.Rechtsgebiet = strRechtsgebiet;
      dokumentKanzleiweit.Quelle = strEigeneQuelle;
      ixrenexDataManager.WriteDokumenteKanzleiweit(dokumentKanzleiweit);

      dokBinaryKanzleiweit.IdAblageKanzleiweit = ablageKanzleiweit.IdAblageKanzleiweit;
      // The template file is read from its path at save time, so the file must be reachable then.
      dokBinaryKanzleiweit.BinaryValue = documentConverter.ToByteArray(dokument.sFilePath);
      dokBinaryKanzleiweit.BinaryPath = dokument.sFilePath;
      ixrenexDataManager.WriteDokBinaryKanzleiweit(dokBinaryKanzleiweit);
    }
    #endregion
  }
}
