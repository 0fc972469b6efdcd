namespace Torderel.Ixrenex.VVpro.ExternalComponents
{
	/// <summary>
	/// &lt;jedermann&gt; BrowseKommunikationsverbindungBasisCollection auf einem Flat-Browse
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseKommunikationsverbindungBasisCollection")]
	public class BrowseKommunikationsverbindungBasisCollection : System.ComponentModel.BindingList<global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseKommunikationsverbindungBasis>, global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject
	{
		
		private global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
		
		public System.Type ElementType
		{
			get
			{
				return typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseKommunikationsverbindungBasis);
			}
		}
		
		public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseKommunikationsverbindungBasis this[int idx]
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
		/// &lt;jedermann&gt; Gibt eine Kommunikationsverbindung mit der entsprechenden Verwendungszweck zurück.
		///Sucht eine Kommunikationsverbindung, in dem die Angegebene Verwendung mit übergeben wird
		/// </summary>
		public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseKommunikationsverbindungBasis GetKommunikationsverbindungVerwendungszweck(
					System.UInt16 KommunikationsverbindungVerwendungszweck)
		{
			for (int n = 0; (n 
						< this.Count); n = (n + 1))
			{
				if ((this[n].Verwendungszwecke != null))
				{
					for (int o = 0; (o 
								< this[n].Verwendungszwecke.Count); o = (o + 1))
					{
						if ((KommunikationsverbindungVerwendungszweck == this[n].Verwendungszwecke[o].Art))
						{
							return this[n];
						}
					}
				}
			}
			return null;
		}
		
		/// <summary>
		/// &lt;jedermann&gt; Gibt die Telefonnummer zurüc, sofern vorhanden.
		///Sucht eine Kommunikationsverbindung, die als Telefon gekennzeichnet ist und gibt diese zurück.
		///Ist eine solche Kommunikationsverbindung nicht vorhanden, so wird nothing zurückgegeben.
		/// </summary>
		public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseKommunikationsverbindungBasis GetTelefon()
		{
			for (int n = 0; (n 
						< this.Count); n = (n + 1))
			{
				if ((this[n].Verwendungszwecke != null))
				{
					for (int o = 0; (o 
								< this[n].Verwendungszwecke.Count); o = (o + 1))
					{
						if ((System.UInt16.Parse("1") == this[n].Verwendungszwecke[o].Art))
						{
							return this[n];
						}
					}
				}
			}
			return null;
		}
		
		/// <summary>
		/// &lt;jedermann&gt; Gibt das E-Mail zurück, sofern vorhanden.
		///Sucht eine Kommunikationsverbindung, die als E-Mail gekennzeichnet ist und gibt diese zurück.
		///Ist eine solche Kommunikationsverbindung nicht vorhanden, so wird nothing zurückgegeben.
		/// </summary>
		public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseKommunikationsverbindungBasis GetEMail()
		{
			for (int n = 0; (n 
						< this.Count); n = (n + 1))
			{
				if ((this[n].Verwendungszwecke != null))
				{
					for (int o = 0; (o 
								< this[n].Verwendungszwecke.Count); o = (o + 1))
					{
						if ((System.UInt16.Parse("2") == this[n].Verwendungszwecke[o].Art))
						{
							return this[n];
						}
					}
				}
			}
			return null;
		}
		
		/// <summary>
		/// &lt;jedermann&gt; Gibt die Internet-Adresse zurück, sofern vorhanden.
		///Sucht eine Kommunikationsverbindung, die als Internet-Adresse gekennzeichnet ist und gibt diese zurück.
		///Ist eine solche Kommunikationsverbindung nicht vorhanden, so wird nothing zurückgegeben.
		/// </summary>
		public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseKommunikationsverbindungBasis GetInternet()
		{
			for (int n = 0; (n 
						< this.Count); n = (n + 1))
			{
				if ((this[n].Verwendungszwecke != null))
				{
					for (int o = 0; (o 
								< this[n].Verwendungszwecke.Count); o = (o + 1))
					{
						if ((System.UInt16.Parse("3") == this[n].Verwendungszwecke[o].Art))
						{
							return this[n];
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// &lt;jedermann&gt; Gibt die Mobiltelefonnummer zurück, sofern vorhanden.
		///Sucht eine Kommunikationsverbindung, die als Mobiltelefon gekennzeichnet ist und gibt diese zurück.
		///Ist eine solche Kommunikationsverbindung nicht vorhanden, so wird nothing zurückgegeben.
		/// </summary>
		public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseKommunikationsverbindungBasis GetMobiltelefon()
		{
			for (int n = 0; (n 
						< this.Count); n = (n + 1))
			{
				if ((this[n].Verwendungszwecke != null))
				{
					for (int o = 0; (o 
								< this[n].Verwendungszwecke.Count); o = (o + 1))
					{
						if ((System.UInt16.Parse("4") == this[n].Verwendungszwecke[o].Art))
						{
							return this[n];
						}
					}
				}
			}
			return null;
		}
		
		/// <summary>
		/// &lt;jedermann&gt; Gibt das Telefax zurück, sofern vorhanden.
		///Sucht eine Kommunikationsverbindung, die als Telefax gekennzeichnet ist und gibt diese zurück.
		///Ist eine solche Kommunikationsverbindung nicht vorhanden, so wird nothing zurückgegeben.
		/// </summary>
		public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseKommunikationsverbindungBasis GetFax()
		{
			for (int n = 0; (n 
						< this.Count); n = (n + 1))
			{
				if ((this[n].Verwendungszwecke != null))
				{
					for (int o = 0; (o 
								< this[n].Verwendungszwecke.Count); o = (o + 1))
					{
						if ((System.UInt16.Parse("5") == this[n].Verwendungszwecke[o].Art))
						{
							return this[n];
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// &lt;jedermann&gt; Gibt die Telefonnummer der Geschäftsleitung zurück, sofern vorhanden.
		///Sucht eine Kommunikationsverbindung, die als Telefonnummer der Geschäftsleitung gekennzeichnet ist und gibt diese zurück.
		///Ist eine solche Kommunikationsverbindung nicht vorhanden, so wird nothing zurückgegeben.
		/// </summary>
		public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseKommunikationsverbindungBasis GetGeschäftsleitungstelefon()
		{
			for (int n = 0; (n 
						< this.Count); n = (n + 1))
			{
				if ((this[n].Verwendungszwecke != null))
				{
					for (int o = 0; (o 
								< this[n].Verwendungszwecke.Count); o = (o + 1))
					{
						if ((System.UInt16.Parse("6") == this[n].Verwendungszwecke[o].Art))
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
