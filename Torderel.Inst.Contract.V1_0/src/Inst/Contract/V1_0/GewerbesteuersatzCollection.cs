namespace Torderel.Inst.Contract.V1_0
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Collections;
    using System.Xml.Serialization;

    using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
    using Torderel.Framework.Validation ;

    ///<summary>
    ///<para>Sammlung des Typs </para>
    ///<para>'Torderel.Inst.Contract.V1_0.Gewerbesteuersatz' </para>
    ///</summary>
    [Torderel.Framework.Validation.ValidationKey("Torderel.Inst.Contract.GewerbesteuersatzCollection")]
    [XmlType(TypeName="Torderel.Inst.Contract.V1_0.GewerbesteuersatzCollection")]
    [System.CodeDom.Compiler.GeneratedCode("XsdGenerator", "1.1.0.0")]
    public class GewerbesteuersatzCollection : BindingList<Gewerbesteuersatz>, IDataObject {

        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        private bool _cancelNewHasBeenCalled;


        /// <summary>
        /// <para>Initialisiert eine neue Instanz der</para>
        /// <para> Torderel.Inst.Contract.V1_0.GewerbesteuersatzCollection </para>
        /// <para>'Klasse.  </para>
        /// </summary>
                public GewerbesteuersatzCollection() {
        }

        ///<summary>
        ///<para>Ruft den Datentyp der gemanagten Elemente ab. </para>
        ///</summary>
        public Type ElementType {
                        get                         {
                return typeof(Gewerbesteuersatz);
                        }
        }

        /// <summary>
        /// <para>Ruft das im angegebenen Index befindliche Element ab. </para>
        /// <para></para>
        /// </summary>
        /// <param name="idx">
        /// <para>Der nullbasierte Index des abzurufenden Elements. </para>
        /// </param>
        public new Gewerbesteuersatz this[int idx] {
                        get                         {
                                return base.Items[idx];
                        }
            set {
                if ( base.Items[idx] != null )
                {
                    base.Items[idx].ManageObjectState(AktionArt.Loeschen, false);
                }
                base[idx] = value;
                if ( value != null )
                {
                    value.Parent = this;
                    value.ManageObjectState(AktionArt.Einfuegen, false);
                }
            }
        }

        /// <summary>
        /// <para>Ruft das Objekt ab, das als Parent-Objekt </para>
        /// <para>diener soll.</para>
        /// </summary>
        [XmlIgnore]
        [Browsable( false )]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
                this._parent.AddCollection( this.ElementType.ToString( ), this );
            }
            
        }

        /// <include file='CommentIncludes.xml' path='Comments/Method[@name="CancelNew(Int32)"]/*' />
        public override void CancelNew(int itemIndex) {
            this._cancelNewHasBeenCalled = true;
            base.CancelNew(itemIndex);
        }

        /// <include file='CommentIncludes.xml' path='Comments/Method[@name="CancelNew(Object)"]/*' />
        public void CancelNew(Gewerbesteuersatz item) {
            this.CancelNew(base.IndexOf(item));
        }

        /// <include file='CommentIncludes.xml' path='Comments/Method[@name="EndNew(Int32)"]/*' />
        public override void EndNew(int itemIndex) {
            base.EndNew(itemIndex);
            if( !this._cancelNewHasBeenCalled && itemIndex >= 0 && 
                     ( this.Items[itemIndex].GetType().GetInterface(typeof(IEditableObject).Name) != null ) ) {
                this.Items[itemIndex].EndEdit();
            }
            this._cancelNewHasBeenCalled = false;
        }


        /// <include file='CommentIncludes.xml' path='Comments/Method[@name="EndNew(Object)"]/*' />
        public void EndNew(Gewerbesteuersatz item) {
            this.EndNew(base.IndexOf(item));
        }

        ///<summary>
        ///<para>Fügt der Auflistung an der angegebenen Indexposition </para>
        ///<para>ein Element hinzu.</para>
        ///</summary>
        ///<param name="index">
        /// Der nullbasierte Index, an dem 'item' eingefügt werden soll.
        /// </param>
        ///<param name="item">
        /// Das einzufügende Objekt.
        /// </param>
        protected override void InsertItem(int index, Gewerbesteuersatz item) {
            this._cancelNewHasBeenCalled = false;
            item.Parent = this;
            base.InsertItem(index, item);
            item.ManageObjectState(AktionArt.Einfuegen, false);
        }


        ///<summary>
        ///<para>Entfernt das Element am angegebenen Index aus der Auflistung.</para>
        ///</summary>
        ///<param name="index">
        /// Der nullbasierte Index des zu entfernenden Elements.
        /// </param>
        protected override void RemoveItem(int index) {
            this[index].ManageObjectState(AktionArt.Loeschen, false);
            base.RemoveItem(index);
        }


        ///<summary>
        ///<para>Verarbeitet die einfache Auflistungssortierung. </para>
        ///</summary>
        ///<param name="prop">
        /// Wird alphabetisch sortiert.
        /// </param>
        ///<param name="direction">
        /// Absteigend oder aufsteigend.
        /// </param>
        protected virtual void ApplySortCore(PropertyDescriptor prop, ListSortDescription direction) {}


        ///<summary>
        ///<para>Entfernt jede Sortierung, die in dieser </para>
        ///<para>Auflistung angewendet wird.</para>
        ///</summary>
        protected override void RemoveSortCore() {}


        #region Implementation of IDataObject

        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();

        public virtual IList GetCollection(string key) {
            return SddHelper.GetCollection(this,collectionDictionary,key);
        }


        public virtual void AddCollection(string key, IList collection) {
            // Wenn der Schlüssel bereits vorhanden ist, nichts machen:
            if( !this.collectionDictionary.ContainsKey( key ) ) {
                this.collectionDictionary.Add( key, collection );
            }
        }

        #endregion Implementation of IDataObject
        public Gewerbesteuersatz GetByReihenfolge(ushort Reihenfolge) 
		{
			for(int n=0; n < this.Count; n++)
			{
				if (Reihenfolge == this[n].Reihenfolge)
					return this[n];
			}
			return null;
		}


    }
}//Torderel.Inst.Contract
