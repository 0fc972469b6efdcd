namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2 {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using Torderel.Framework.Validation;
    using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.FinanzamtsbeziehungTypCollection")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.FinanzamtsbeziehungTypCollection")]
    public class FinanzamtsbeziehungTypCollection : System.ComponentModel.BindingList<FinanzamtsbeziehungTyp>, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject {
        
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        private bool _cancelNewHasBeenCalled;
        
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        public System.Type ElementType
        {
            get
            {
                return typeof(FinanzamtsbeziehungTyp);
            }
        }
        
        public FinanzamtsbeziehungTyp this[int idx]
        {
            get
            {
                return this.Items[idx];
            }
            set
            {
                FinanzamtsbeziehungTyp oldItem = this.Items[idx];
                base[idx] = value;
                if ((value != null))
                {
                    value.Parent = this;
                }
                if (!object.ReferenceEquals(oldItem, value))
                {
                    if ((oldItem != null))
                    {
                        oldItem.ManageObjectState(AktionArt.Loeschen, false);
                    }
                    if ((value != null))
                    {
                        value.ManageObjectState(AktionArt.Einfuegen, false);
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent
        {
            get
            {
                return this._parent;
            }
            set
            {
                this._parent = value;
                this._parent.AddCollection(this.ElementType.ToString(), this);
            }
        }
        
        public override void CancelNew(int itemIndex)
        {
            this._cancelNewHasBeenCalled = true;
            base.CancelNew(itemIndex);
        }
        
        public void CancelNew(FinanzamtsbeziehungTyp item)
        {
            this.CancelNew(this.IndexOf(item));
        }
        
        public override void EndNew(int itemIndex)
        {
            base.EndNew(itemIndex);
            if ((((this._cancelNewHasBeenCalled == false) 
                        && (itemIndex >= 0)) 
                        && (this.Items[itemIndex].GetType().GetInterface("IEditableObject") != null)))
            {
                this.Items[itemIndex].EndEdit();
            }
            this._cancelNewHasBeenCalled = false;
        }
        
        public void EndNew(FinanzamtsbeziehungTyp item)
        {
            this.EndNew(this.IndexOf(item));
        }
        
        protected override void InsertItem(int index, FinanzamtsbeziehungTyp item)
        {
            this._cancelNewHasBeenCalled = false;
            item.Parent = this;
            base.InsertItem(index, item);
            item.ManageObjectState(AktionArt.Einfuegen, false);
        }
        
        protected override void RemoveItem(int index)
        {
            this[index].ManageObjectState(AktionArt.Loeschen, false);
            base.RemoveItem(index);
        }
        
        protected virtual void ApplySortCore(System.ComponentModel.PropertyDescriptor prop, System.ComponentModel.ListSortDescription direction)
        {
            return;
        }
        
        protected override void RemoveSortCore()
        {
            return;
        }
        
        public virtual System.Collections.IList GetCollection(string key)
        {
            return Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, System.Collections.IList collection)
        {
            if ((this.collectionDictionary.ContainsKey(key) == false))
            {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        [SddMethodInfo(PrimaryKey="ID")]
        public FinanzamtsbeziehungTyp GetByID(System.Guid ID)
        {
            for (int i = 0; (i < this.Count); i = (i + 1))
            {
                if ((ID == this[i].ID))
                {
                    return this[i];
                }
            }
            return null;
        }

        public System.Collections.Generic.List<FinanzamtsbeziehungTyp> GetFinanzamtsbeziehungVerwendungszweck(System.Nullable<System.DateTime> DatumVon, System.Nullable<System.DateTime> DatumBis, System.Byte FinanzamtsbeziehungVerwendungszweck)
        {
            System.Collections.Generic.List<FinanzamtsbeziehungTyp> FinanzamtsbeziehungCollection = new System.Collections.Generic.List<FinanzamtsbeziehungTyp>();
            int i;
            int t;
            for (i = 0; (i < this.Count); i = (i + 1))
            {
                if (((SddHelper.CheckPeriod(this[i].DatumVon, this[i].DatumBis, DatumVon, DatumBis) == true) 
                            && (this[i].Verwendungszwecke != null)))
                {
                    for (t = 0; (t < this[i].Verwendungszwecke.Count); t = (t + 1))
                    {
                        if (((SddHelper.CheckPeriod(this[i].Verwendungszwecke[t].DatumVon, this[i].Verwendungszwecke[t].DatumBis, DatumVon, DatumBis) == true) 
                                    && (FinanzamtsbeziehungVerwendungszweck == this[i].Verwendungszwecke[t].Art)))
                        {
                            FinanzamtsbeziehungCollection.Add(this[i]);
                        }
                    }
                }
            }
            return FinanzamtsbeziehungCollection;
        }

        public System.Collections.Generic.List<FinanzamtsbeziehungTyp> GetFinanzamtsbeziehungVerwendungszweck(System.Nullable<System.DateTime> DatumVon, System.Nullable<System.DateTime> DatumBis)
        {
            System.Collections.Generic.List<FinanzamtsbeziehungTyp> FinanzamtsbeziehungCollection = new System.Collections.Generic.List<FinanzamtsbeziehungTyp>();
            int i;
            int t;
            for (i = 0; (i < this.Count); i = (i + 1))
            {
                if ((((SddHelper.CheckPeriod(this[i].DatumVon, this[i].DatumBis, DatumVon, DatumBis) == true) 
                            && (this[i].Verwendungszwecke != null)) 
                            && (SddHelper.CheckPeriod(this[i].DatumVon, this[i].DatumBis, DatumVon, DatumBis) == true)))
                {
                    for (t = 0; (t < this[i].Verwendungszwecke.Count); t = (t + 1))
                    {
                        if ((SddHelper.CheckPeriod(this[i].Verwendungszwecke[t].DatumVon, this[i].Verwendungszwecke[t].DatumBis, DatumVon, DatumBis) == true))
                        {
                            FinanzamtsbeziehungCollection.Add(this[i]);
                        }
                    }
                }
            }
            return FinanzamtsbeziehungCollection;
        }

        public System.Collections.Generic.List<FinanzamtsbeziehungTyp> GetFinanzamtsbeziehungVerwendungszweckByFinanzamtsbeziehungVerwendungszweck(System.Nullable<System.DateTime> DatumVon, System.Nullable<System.DateTime> DatumBis, System.Byte FinanzamtsbeziehungVerwendungszweck)
        {
            System.Collections.Generic.List<FinanzamtsbeziehungTyp> FinanzamtsbeziehungCollection = new System.Collections.Generic.List<FinanzamtsbeziehungTyp>();
            int i;
            int t;
            for (i = 0; (i < this.Count); i = (i + 1))
            {
                if (((SddHelper.CheckPeriod(this[i].DatumVon, this[i].DatumBis, DatumVon, DatumBis) == true) 
                            && (this[i].Verwendungszwecke != null)))
                {
                    for (t = 0; (t < this[i].Verwendungszwecke.Count); t = (t + 1))
                    {
                        if (((FinanzamtsbeziehungVerwendungszweck == this[i].Verwendungszwecke[t].Art) 
                                    && (SddHelper.CheckPeriod(this[i].Verwendungszwecke[t].DatumVon, this[i].Verwendungszwecke[t].DatumBis, DatumVon, DatumBis) == true)))
                        {
                            FinanzamtsbeziehungCollection.Add(this[i]);
                        }
                    }
                }
            }
            return FinanzamtsbeziehungCollection;
        }

        public System.Collections.Generic.List<FinanzamtsbeziehungTyp> GetBetriebsWohnsitzFinanzamtsbeziehung(System.Nullable<System.DateTime> DatumVon, System.Nullable<System.DateTime> DatumBis)
        {
            System.Collections.Generic.List<FinanzamtsbeziehungTyp> FinanzamtsbeziehungCollection = new System.Collections.Generic.List<FinanzamtsbeziehungTyp>();
            int i;
            int t;
            for (i = 0; (i < this.Count); i = (i + 1))
            {
                if (((SddHelper.CheckPeriod(this[i].DatumVon, this[i].DatumBis, DatumVon, DatumBis) == true) 
                            && (this[i].Verwendungszwecke != null)))
                {
                    for (t = 0; (t < this[i].Verwendungszwecke.Count); t = (t + 1))
                    {
                        if (((SddHelper.CheckPeriod(this[i].Verwendungszwecke[t].DatumVon, this[i].Verwendungszwecke[t].DatumBis, DatumVon, DatumBis) == true) 
                                    && (System.Byte.Parse("1") == this[i].Verwendungszwecke[t].Art)))
                        {
                            FinanzamtsbeziehungCollection.Add(this[i]);
                        }
                    }
                }
            }
            return FinanzamtsbeziehungCollection;
        }

        public System.Collections.Generic.List<FinanzamtsbeziehungTyp> GetUStFinanzamtsbeziehung(System.Nullable<System.DateTime> DatumVon, System.Nullable<System.DateTime> DatumBis)
        {
            System.Collections.Generic.List<FinanzamtsbeziehungTyp> FinanzamtsbeziehungCollection = new System.Collections.Generic.List<FinanzamtsbeziehungTyp>();
            int i;
            int t;
            for (i = 0; (i < this.Count); i = (i + 1))
            {
                if (((SddHelper.CheckPeriod(this[i].DatumVon, this[i].DatumBis, DatumVon, DatumBis) == true) 
                            && (this[i].Verwendungszwecke != null)))
                {
                    for (t = 0; (t < this[i].Verwendungszwecke.Count); t = (t + 1))
                    {
                        if (((SddHelper.CheckPeriod(this[i].Verwendungszwecke[t].DatumVon, this[i].Verwendungszwecke[t].DatumBis, DatumVon, DatumBis) == true) 
                                    && (System.Byte.Parse("2") == this[i].Verwendungszwecke[t].Art)))
                        {
                            FinanzamtsbeziehungCollection.Add(this[i]);
                        }
                    }
                }
            }
            return FinanzamtsbeziehungCollection;
        }

        public System.Collections.Generic.List<FinanzamtsbeziehungTyp> GetLStFinanzamtsbeziehung(System.Nullable<System.DateTime> DatumVon, System.Nullable<System.DateTime> DatumBis)
        {
            System.Collections.Generic.List<FinanzamtsbeziehungTyp> FinanzamtsbeziehungCollection = new System.Collections.Generic.List<FinanzamtsbeziehungTyp>();
            int i;
            int t;
            for (i = 0; (i < this.Count); i = (i + 1))
            {
                if (((SddHelper.CheckPeriod(this[i].DatumVon, this[i].DatumBis, DatumVon, DatumBis) == true) 
                            && (this[i].Verwendungszwecke != null)))
                {
                    for (t = 0; (t < this[i].Verwendungszwecke.Count); t = (t + 1))
                    {
                        if (((SddHelper.CheckPeriod(this[i].Verwendungszwecke[t].DatumVon, this[i].Verwendungszwecke[t].DatumBis, DatumVon, DatumBis) == true) 
                                    && (System.Byte.Parse("3") == this[i].Verwendungszwecke[t].Art)))
                        {
                            FinanzamtsbeziehungCollection.Add(this[i]);
                        }
                    }
                }
            }
            return FinanzamtsbeziehungCollection;
        }

        public FinanzamtsbeziehungTyp GetFinanzamtsbeziehungVerwendungszweck(System.Byte FinanzamtsbeziehungVerwendungszweck)
        {
            System.Collections.Generic.List<FinanzamtsbeziehungTyp> FinanzamtsbeziehungCollection = this.GetFinanzamtsbeziehungVerwendungszweck(new System.Nullable<System.DateTime>(System.DateTime.Now.Date), new System.Nullable<System.DateTime>(System.DateTime.Now.Date), FinanzamtsbeziehungVerwendungszweck);
            if (((FinanzamtsbeziehungCollection != null) && (FinanzamtsbeziehungCollection.Count > 0)))
            {
                return FinanzamtsbeziehungCollection[0];
            }
            return null;
        }

        public FinanzamtsbeziehungTyp GetFinanzamtsbeziehungVerwendungszweck()
        {
            System.Collections.Generic.List<FinanzamtsbeziehungTyp> FinanzamtsbeziehungCollection = this.GetFinanzamtsbeziehungVerwendungszweck(new System.Nullable<System.DateTime>(System.DateTime.Now.Date), new System.Nullable<System.DateTime>(System.DateTime.Now.Date));
            if (((FinanzamtsbeziehungCollection != null) && (FinanzamtsbeziehungCollection.Count > 0)))
            {
                return FinanzamtsbeziehungCollection[0];
            }
            return null;
        }

        public FinanzamtsbeziehungTyp GetFinanzamtsbeziehungVerwendungszweckByFinanzamtsbeziehungVerwendungszweck(System.Byte FinanzamtsbeziehungVerwendungszweck)
        {
            System.Collections.Generic.List<FinanzamtsbeziehungTyp> FinanzamtsbeziehungCollection = this.GetFinanzamtsbeziehungVerwendungszweckByFinanzamtsbeziehungVerwendungszweck(new System.Nullable<System.DateTime>(System.DateTime.Now.Date), new System.Nullable<System.DateTime>(System.DateTime.Now.Date), FinanzamtsbeziehungVerwendungszweck);
            if (((FinanzamtsbeziehungCollection != null) && (FinanzamtsbeziehungCollection.Count > 0)))
            {
                return FinanzamtsbeziehungCollection[0];
            }
            return null;
        }

        public FinanzamtsbeziehungTyp GetBetriebsWohnsitzFinanzamtsbeziehung()
        {
            System.Collections.Generic.List<FinanzamtsbeziehungTyp> FinanzamtsbeziehungCollection = this.GetBetriebsWohnsitzFinanzamtsbeziehung(new System.Nullable<System.DateTime>(System.DateTime.Now.Date), new System.Nullable<System.DateTime>(System.DateTime.Now.Date));
            if (((FinanzamtsbeziehungCollection != null) && (FinanzamtsbeziehungCollection.Count > 0)))
            {
                return FinanzamtsbeziehungCollection[0];
            }
            return null;
        }

        public FinanzamtsbeziehungTyp GetUStFinanzamtsbeziehung()
        {
            System.Collections.Generic.List<FinanzamtsbeziehungTyp> FinanzamtsbeziehungCollection = this.GetUStFinanzamtsbeziehung(new System.Nullable<System.DateTime>(System.DateTime.Now.Date), new System.Nullable<System.DateTime>(System.DateTime.Now.Date));
            if (((FinanzamtsbeziehungCollection != null) && (FinanzamtsbeziehungCollection.Count > 0)))
            {
                return FinanzamtsbeziehungCollection[0];
            }
            return null;
        }

        public FinanzamtsbeziehungTyp GetLStFinanzamtsbeziehung()
        {
            System.Collections.Generic.List<FinanzamtsbeziehungTyp> FinanzamtsbeziehungCollection = this.GetLStFinanzamtsbeziehung(new System.Nullable<System.DateTime>(System.DateTime.Now.Date), new System.Nullable<System.DateTime>(System.DateTime.Now.Date));
            if (((FinanzamtsbeziehungCollection != null) && (FinanzamtsbeziehungCollection.Count > 0)))
            {
                return FinanzamtsbeziehungCollection[0];
            }
            return null;
        }
    }
}
