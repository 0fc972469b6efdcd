namespace Torderel.Ixrenex.VVpro.ExternalComponents
{
	/// <summary>
	/// &lt;jedermann&gt; BrowseKanzleiniederlassungCollection auf einem Flat-Browse
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseKanzleiniederlassungCollection")]
	public class BrowseKanzleiniederlassungCollection : System.ComponentModel.BindingList<global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseKanzleiniederlassung>, global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject
	{
		
		private global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
		
		public System.Type ElementType
		{
			get
			{
				return typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseKanzleiniederlassung);
			}
		}
		
		public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseKanzleiniederlassung this[int idx]
		{
			get
			{
				return	this.Items[idx];
			}
			set
			{
				base[idx] = value;
				if ((value != null))
				{
					value.Parent = this;
				}
			}
		}
		
		/// <summary>
		/// Get or set the parent IDataObject for this DataObject (null for root objects).
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.Browsable(false)]
		public virtual global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent
		{
			get
			{
				return _parent;
			}
			set
			{
				_parent = value;
				_parent.AddCollection(ElementType.ToString(), this);
			}
		}
		
		private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
		
		public virtual System.Collections.IList GetCollection(string key)
		{
			return SddHelper.GetCollection(this, this.collectionDictionary, key);
		}

		public virtual void AddCollection(string key, System.Collections.IList collection)
		{
			if (!(this.collectionDictionary.ContainsKey(key)))
			{
				this.collectionDictionary.Add(key, collection);
			}
		}
		
		/// <summary>
		/// &lt;jedermann&gt; Gibt eine Kanzleiniederlassung einanhand der Nummer zurück.
		///Suchen eines Elements in einer Collection anhand der Nummer erleichtert es, ein bestimmtes Element zu selektieren und anzeigen zu lassen
		/// </summary>
		[global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddMethodInfoAttribute(Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddMethodStyleEnum.PropertyCall, PrimaryKey="Nummer")]
		public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseKanzleiniederlassung GetByNummer(
					System.UInt16 Nummer)
		{
			for (int n = 0; (n 
						< this.Count); n = (n + 1))
			{
				if ((Nummer == this[n].Nummer))
				{
					return this[n];
				}
			}
			return null;
		}

		/// <summary>
		/// &lt;jedermann&gt; Gibt eine Kanzleiniederlassung einanhand der ID zurück.
		///Suchen eines Elements in einer Collection anhand der ID erleichtert es, ein bestimmtes Element zu selektieren und anzeigen zu lassen
		/// </summary>
		public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseKanzleiniederlassung GetByID(
					System.Guid ID)
		{
			for (int n = 0; (n 
						< this.Count); n = (n + 1))
			{
				if ((ID == this[n].ID))
				{
					return this[n];
				}
			}
			return null;
		}
	}
}
