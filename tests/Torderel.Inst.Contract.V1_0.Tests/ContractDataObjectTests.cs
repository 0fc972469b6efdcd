/*
 * Checks the generated data objects of two contract models, reached through the aliases InstV1 and
 * PftV12. Properties are read, written and described through TypeDescriptor, which yields
 * SddHyperPropertyDescriptor instances carrying each property's field information. The change
 * tests build a root with an Aktionen collection and a child collection, then call
 * ResetAcceptedChanges so the current contents count as unchanged. Adding, changing, replacing,
 * deleting and cancelled edits are then read back through HasChanges and SddHelper.GetAction. The
 * last test covers history collections whose entries are valid for date periods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;
using Xunit;
using InstV1 = Torderel.Inst.Contract.V1_0;
using PftV12 = Torderel.PFT.DataModelSdd.Contract.Core.V1_2;

namespace Torderel.Inst.Contract.V1_0.Tests
{
    /// <summary>
    /// The data objects of the Inst and PFT contracts are created, filled and read
    /// through the type-description provider their [TypeDescriptionProvider] attribute names, and
    /// the provider describes their properties as the [SddFieldInfo], [Browsable] and accessor
    /// declarations say.
    /// </summary>
    public class ContractDataObjectTests
    {
        [Fact]
        public void InstObjectIsFilledAndReadThroughItsTypeDescriptor()
        {
            var ihk = new InstV1.Ihk();
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(ihk);

            PropertyDescriptor titel = properties["Titel"];
            // Each property is described by an SddHyperPropertyDescriptor, and SetValue through it
            // writes the same property that the object exposes.
            Assert.IsType<SddHyperPropertyDescriptor>(titel);
            titel.SetValue(ihk, "Industrie- und Handelskammer");
            // Nummer is a ulong, so the value must be given as 4711UL, and the descriptor reports
            // that type.
            properties["Nummer"].SetValue(ihk, 4711UL);

            Assert.Equal("Industrie- und Handelskammer", ihk.Titel);
            Assert.Equal("Industrie- und Handelskammer", titel.GetValue(ihk));
            Assert.Equal(4711UL, properties["Nummer"].GetValue(ihk));
            Assert.Equal(typeof(ulong), properties["Nummer"].PropertyType);

            // [SddFieldInfo(Style=Personal, ShortHandExpression="INSTTIT", DeId="1401", Description="Datenelement 1401")]
            var field = ((SddHyperPropertyDescriptor)titel).FieldInfo;
            Assert.Equal("1401", field.DeId);
            Assert.Equal("INSTTIT", field.ShortHandExpression);
            Assert.Equal(SddFieldStyleEnum.Personal, field.Style);
            Assert.Equal("Datenelement 1401", titel.Description);
            // Nummer's field style is Numeric, whereas Titel's is Personal.
            Assert.Equal(SddFieldStyleEnum.Numeric, ((SddHyperPropertyDescriptor)properties["Nummer"]).FieldInfo.Style);

            // Parent is declared [Browsable(false)]: described, but not among the browsable properties.
            Assert.False(properties["Parent"].IsBrowsable);
            // Filtering with BrowsableAttribute.Yes leaves out the properties declared not
            // browsable.
            PropertyDescriptorCollection browsable = TypeDescriptor.GetProperties(ihk, new Attribute[] { BrowsableAttribute.Yes });
            Assert.Null(browsable["Parent"]);
            Assert.NotNull(browsable["Titel"]);
        }

        [Fact]
        public void PftObjectIsFilledAndReadThroughItsTypeDescriptor()
        {
            var kommunikation = new PftV12.KommunikationTyp();
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(kommunikation);

            properties["Nummer"].SetValue(kommunikation, "+49 911 1234");
            // Setting DatumVon through its descriptor also sets DatumVonSpecified to true.
            properties["DatumVon"].SetValue(kommunikation, new DateTime(2020, 1, 1));

            Assert.Equal("+49 911 1234", kommunikation.Nummer);
            Assert.Equal(new DateTime(2020, 1, 1), properties["DatumVon"].GetValue(kommunikation));
            Assert.True(kommunikation.DatumVonSpecified);

            var field = ((SddHyperPropertyDescriptor)properties["Nummer"]).FieldInfo;
            Assert.Equal("699", field.DeId);
            Assert.Equal("RUFNR", field.ShortHandExpression);
            // Notiz's description comes from its field information, just as Titel's did.
            Assert.Equal("Datenelement 476", properties["Notiz"].Description);

            // The IDSpecified companion property is described but hidden from browsing.
            Assert.False(properties["IDSpecified"].IsBrowsable);

            // A property without a setter is described read-only and refuses a value.
            var verbindung = new PftV12.KommunikationsVerbindungTyp();
            PropertyDescriptor defined = TypeDescriptor.GetProperties(verbindung)["IsKommunikationDefined"];
            // IsKommunikationDefined reads true once a KommunikationID has been given.
            TypeDescriptor.GetProperties(verbindung)["KommunikationID"].SetValue(verbindung, Guid.NewGuid());
            Assert.True(defined.IsReadOnly);
            Assert.Equal(true, defined.GetValue(verbindung));
            Assert.Throws<NotSupportedException>(() => defined.SetValue(verbindung, false));
        }

        [Fact]
        public void ReplacingABankThroughTheIndexerIsShownAndRecordedAsDeleteAndInsert()
        {
            // The root carries the Aktionen collection in which actions are recorded, and the bank
            // collection hangs below Institutionen.
            var root = new PftV12.SDD();
            root.Aktionen = new PftV12.AktionTypCollection();
            root.Institutionen = new PftV12.InstitutionenTyp();
            root.Institutionen.Banken = new PftV12.BankTypCollection();
            PftV12.BankTypCollection banken = root.Institutionen.Banken;
            var alt = new PftV12.BankTyp { Nummer = "12030000", Land = "DE" };
            banken.Add(alt);
            // ResetAcceptedChanges makes the bank already added count as loaded, so HasChanges
            // starts out false.
            root.ResetAcceptedChanges();
            var changes = new List<ListChangedType>();
            banken.ListChanged += (sender, e) => changes.Add(e.ListChangedType);

            // Setting the same bank again changes nothing.
            banken[0] = alt;
            Assert.False(root.HasChanges());

            var neu = new PftV12.BankTyp { Nummer = "37040044", Land = "DE" };
            // Replacing the bank with a different one raises one ItemChanged on the list. It
            // records a delete action for the old bank and an insert action for the new one.
            banken[0] = neu;
            Assert.Equal(ListChangedType.ItemChanged, changes.Last());
            Assert.Equal(PftV12.AktionArt.Loeschen, PftV12.SddHelper.GetAction(alt).Typ);
            Assert.Equal(PftV12.AktionArt.Einfuegen, PftV12.SddHelper.GetAction(neu).Typ);
        }

        [Fact]
        public void AnAddressReadsOnlyTheChoiceThatIsSet()
        {
            var adresse = new PftV12.AdresseTyp { Strasse = "Hauptstrasse 1" };
            Assert.Equal("Hauptstrasse 1", adresse.Strasse);
            Assert.Null(adresse.Postfach);

            // Street and post box are alternatives: once Postfach is set, Strasse reads null.
            adresse.Postfach = "12 34 56";
            Assert.Equal("12 34 56", adresse.Postfach);
            Assert.Null(adresse.Strasse);
        }

        [Fact]
        public void ChangesOfTheContractTreeAreRecordedAsActions()
        {
            var root = new InstV1.Institutionen();
            root.Aktionen = new InstV1.AktionTypCollection();
            root.IHKs = new InstV1.IhkCollection();
            Assert.False(root.HasChanges());

            // A new object is an insert, and stays one when it is changed afterwards.
            var neu = new InstV1.Ihk();
            // The Ihk is added and only then given a title, yet a single Einfuegen action remains,
            // because a change to an inserted object stays an insert.
            root.IHKs.Add(neu);
            neu.Titel = "IHK Nürnberg";
            Assert.Single(root.Aktionen);
            Assert.Equal(InstV1.AktionArt.Einfuegen, root.Aktionen[0].Typ);
            Assert.True(root.HasChanges(neu));

            // Deleting the new object again leaves nothing to report.
            neu.Delete();
            // Delete removes the object from its collection. Because the object was never
            // accepted, its insert action goes too, and HasChanges is false.
            Assert.Empty(root.IHKs);
            Assert.False(root.HasChanges());

            // A loaded object that is changed records a change.
            var alt = new InstV1.Ihk();
            alt.Titel = "IHK München";
            root.IHKs.Add(alt);
            // The title set before ResetAcceptedChanges is part of the accepted state. Only the
            // later rename is recorded, as one Aendern action that GetAction returns for the
            // object.
            root.ResetAcceptedChanges();
            alt.Titel = "IHK für München und Oberbayern";
            Assert.Equal(InstV1.AktionArt.Aendern, root.Aktionen.Single().Typ);
            Assert.Same(root.Aktionen.Single(), InstV1.SddHelper.GetAction(alt));
        }

        [Fact]
        public void CancelEditRestoresTheValuesAndTheRecordedActions()
        {
            var root = new InstV1.Institutionen();
            root.Aktionen = new InstV1.AktionTypCollection();
            root.IHKs = new InstV1.IhkCollection();
            var ihk = new InstV1.Ihk();
            ihk.Titel = "IHK Köln";
            root.IHKs.Add(ihk);
            root.ResetAcceptedChanges();

            // BeginEdit takes the state that CancelEdit restores. The change made in between is
            // recorded, and cancelling removes both the new value and that action.
            ihk.BeginEdit();
            TypeDescriptor.GetProperties(ihk)["Titel"].SetValue(ihk, "IHK Bonn");
            Assert.True(root.HasChanges());
            ihk.CancelEdit();

            Assert.Equal("IHK Köln", ihk.Titel);
            Assert.False(root.HasChanges());
        }

        [Fact]
        public void CancelEditAfterEndEditKeepsTheChange()
        {
            var root = new InstV1.Institutionen();
            root.Aktionen = new InstV1.AktionTypCollection();
            root.Schadensversicherungen = new InstV1.SchadensversicherungCollection();
            var versicherung = new InstV1.Schadensversicherung();
            versicherung.Titel = "Versicherung A";
            root.Schadensversicherungen.Add(versicherung);
            root.ResetAcceptedChanges();

            versicherung.BeginEdit();
            versicherung.Titel = "Versicherung B";
            // EndEdit commits the edit, so the following CancelEdit has nothing to undo, and both
            // the change and its action stay.
            versicherung.EndEdit();
            versicherung.CancelEdit();

            Assert.Equal("Versicherung B", versicherung.Titel);
            Assert.True(root.HasChanges(versicherung));
        }

        [Fact]
        public void ReplacingAnElementThroughTheIndexerIsReportedAndRecorded()
        {
            var root = new InstV1.Institutionen();
            root.Aktionen = new InstV1.AktionTypCollection();
            root.Gerichte = new InstV1.GerichtCollection();
            var alt = new InstV1.Gericht();
            root.Gerichte.Add(alt);
            root.ResetAcceptedChanges();
            ListChangedEventArgs changed = null;
            root.Gerichte.ListChanged += (sender, e) => changed = e;

            var neu = new InstV1.Gericht();
            // Replacing through the indexer is reported as ItemChanged. As with the PFT banks, it
            // is recorded as a delete of the old element plus an insert of the new one.
            root.Gerichte[0] = neu;

            Assert.NotNull(changed);
            Assert.Equal(ListChangedType.ItemChanged, changed.ListChangedType);
            Assert.Equal(InstV1.AktionArt.Loeschen, InstV1.SddHelper.GetAction(alt).Typ);
            Assert.Equal(InstV1.AktionArt.Einfuegen, InstV1.SddHelper.GetAction(neu).Typ);
        }

        [Fact]
        public void HistoryCollectionsAnswerByValidityPeriod()
        {
            var nachnamen = new PftV12.HistoriePersonNachnameCollection();
            // The first name is valid from 2000 through 2009, and the second from 2010 with no end
            // date.
            nachnamen.Add(new PftV12.HistoriePersonNachname { GueltigVon = new DateTime(2000, 1, 1), GueltigBis = new DateTime(2009, 12, 31), Wert = "Meier" });
            nachnamen.Add(new PftV12.HistoriePersonNachname { GueltigVon = new DateTime(2010, 1, 1), Wert = "Schulze" });

            Assert.True(nachnamen.IsConsistent);
            // GetValue returns the entry whose period contains the date. 2005 falls in Meier's
            // period, 2020 in Schulze's open one, and 1990 precedes both, giving null.
            Assert.Equal("Meier", nachnamen.GetValue(new DateTime(2005, 6, 1)));
            Assert.Equal("Schulze", nachnamen.GetValue(new DateTime(2020, 6, 1)));
            Assert.Null(nachnamen.GetValue(new DateTime(1990, 6, 1)));
            // GetValues returns every entry whose period meets the range. 2009 to 2011 touches
            // both periods, so both names come back in order.
            Assert.Equal(new[] { "Meier", "Schulze" }, nachnamen.GetValues(new DateTime(2009, 1, 1), new DateTime(2011, 1, 1)));

            // Overlapping periods make the history inconsistent.
            nachnamen.Add(new PftV12.HistoriePersonNachname { GueltigVon = new DateTime(2005, 1, 1), GueltigBis = new DateTime(2006, 1, 1), Wert = "Müller" });
            // The added 2005 to 2006 entry lies inside Meier's period, so IsConsistent turns
            // false.
            Assert.False(nachnamen.IsConsistent);
        }
    }
}
