namespace Torderel.Ixrenex.VVpro.ExternalComponents
{
	/// <summary>
	/// &lt;jedermann&gt; BrowseFinanzamtsbeziehungBasisCollection auf einem Flat-Browse
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseFinanzamtsbeziehungBasisCollection")]
	public class BrowseFinanzamtsbeziehungBasisCollection : System.ComponentModel.BindingList<global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseFinanzamtsbeziehungBasis>, global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject
	{
		
		private global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
		
		public System.Type ElementType
		{
			get
			{
				return typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseFinanzamtsbeziehungBasis);
			}
		}
		
		public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseFinanzamtsbeziehungBasis this[int idx]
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
		/// &lt;jedermann&gt; Sucht nach einer Finanzamtsbeziehung, die mit den angegebenen Parametern übereinstimmt.
		/// </summary>
		public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseFinanzamtsbeziehungBasis GetFinanzamtsbeziehungVerwendungszweck(
					System.Byte FinanzamtsbeziehungVerwendungszweck)
		{
			for (int n = 0; (n 
						< this.Count); n = (n + 1))
			{
				if ((this[n].Verwendungszwecke != null))
				{
					for (int o = 0; (o 
								< this[n].Verwendungszwecke.Count); o = (o + 1))
					{
						if ((FinanzamtsbeziehungVerwendungszweck == this[n].Verwendungszwecke[o].Art))
						{
							return this[n];
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// &lt;jedermann&gt; Gibt die Haupt-Finanzamtsbeziehung zurück, sofern vorhanden.
		///Sucht eine Finanzamtsbeziehung die die als Hauptfinanzamtsbeziehung gekennzeichnet ist und gibt diese zurück.
		///Ist eine solche Finanzamtsbeziehung nicht vorhanden, so wird nothing zurückgegeben.
		/// </summary>
		public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseFinanzamtsbeziehungBasis GetHauptFinanzamtsbeziehung()
		{
			for (int n = 0; (n 
						< this.Count); n = (n + 1))
			{
				if ((this[n].Verwendungszwecke != null))
				{
					for (int o = 0; (o 
								< this[n].Verwendungszwecke.Count); o = (o + 1))
					{
						if ((System.Byte.Parse("1") == this[n].Verwendungszwecke[o].Art))
						{
							return this[n];
						}
					}
				}
			}
			return null;
		}
	}
}
