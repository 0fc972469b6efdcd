namespace Torderel.Ixrenex.VVpro.ExternalComponents
{
	/// <summary>
	/// &lt;Torderel-Teilbasis.NET&gt; BrowseBankverbindungBasisCollection auf einem Flat-Browse
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseBankverbindungBasisCollection")]
	public class BrowseBankverbindungBasisCollection : System.ComponentModel.BindingList<global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBankverbindungBasis>, global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject
	{
		
		private global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
		
		public System.Type ElementType
		{
			get
			{
				return typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBankverbindungBasis);
			}
		}
		
		public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBankverbindungBasis this[int idx]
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
		/// &lt;Torderel-Teilbasis.NET&gt; Sucht nach einer Bankverbindung, die mit den angegebenen Parametern übereinstimmt.
		/// </summary>
		public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBankverbindungBasis GetBankverbindungVerwendungszweck(
					System.Byte BankverbindungVerwendungszweck)
		{
			for (int n = 0; (n 
						< this.Count); n = (n + 1))
			{
				if ((this[n].Verwendungszwecke != null))
				{
					for (int o = 0; (o 
								< this[n].Verwendungszwecke.Count); o = (o + 1))
					{
						if ((BankverbindungVerwendungszweck == this[n].Verwendungszwecke[o].Art))
						{
							return this[n];
						}
					}
				}
			}
			return null;
		}
		
		/// <summary>
		/// &lt;Torderel-Teilbasis.NET&gt; Gibt die Hauptbankverbindung zurück, sofern vorhanden.
		///Sucht eine Bankverbindung die die als Hauptbankverbindung gekennzeichnet ist und gibt diese zurück.
		///Ist eine solche Bankverbindung nicht vorhanden, so wird nothing zurückgegeben.
		/// </summary>
		public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBankverbindungBasis GetHauptbankverbindung()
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
		
		/// <summary>
		/// &lt;Torderel-Teilbasis.NET&gt; Gibt die Bankverbindung für Rechnungsschreibung zurück, sofern vorhanden.
		///Sucht eine Bankverbindung, die als Bankverbindung für Rechnungsschreibung gekennzeichnet ist und gibt diese zurück.
		///Ist eine solche Bankverbindung nicht vorhanden, so wird nothing zurückgegeben.
		/// </summary>
		public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBankverbindungBasis GetBankRechnungsschreibung()
		{
			for (int n = 0; (n 
						< this.Count); n = (n + 1))
			{
				if ((this[n].Verwendungszwecke != null))
				{
					for (int o = 0; (o 
								< this[n].Verwendungszwecke.Count); o = (o + 1))
					{
						if ((System.Byte.Parse("2") == this[n].Verwendungszwecke[o].Art))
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
