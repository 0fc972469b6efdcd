namespace Torderel.Ixrenex.VVpro.ExternalComponents
{
	/// <summary>
	/// &lt;Torderel-Teilbasis.NET&gt; BrowseAnschriftBasisCollection auf einem Flat-Browse
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseAnschriftBasisCollection")]
	public class BrowseAnschriftBasisCollection : System.ComponentModel.BindingList<global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseAnschriftBasis>, global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject
	{
		
		private global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
		
		public System.Type ElementType
		{
			get
			{
				return typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseAnschriftBasis);
			}
		}
		
		public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseAnschriftBasis this[int idx]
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
		/// &lt;Torderel-Teilbasis.NET&gt; Gibt eine Anschrift mit der entsprechenden Verwendungszweck zurück.
		///Sucht eine Anschrift mit der angegebenen Verwendungszweck.
		/// </summary>
		public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseAnschriftBasis GetAnschriftVerwendungszweck(
					System.Byte AnschriftVerwendungszweck)
		{
			for (int n = 0; (n 
						< this.Count); n = (n + 1))
			{
				if ((this[n].Verwendungszwecke != null))
				{
					for (int o = 0; (o 
								< this[n].Verwendungszwecke.Count); o = (o + 1))
					{
						if ((AnschriftVerwendungszweck == this[n].Verwendungszwecke[o].Art))
						{
							return this[n];
						}
					}
				}
			}
			return null;
		}
		
		/// <summary>
		/// &lt;Torderel-Teilbasis.NET&gt; Gibt eine als Rechnungsanschrift gekennzeichnete Anschrift zurück, sofern vorhanden.
		///Sucht eine Anschrift, die als Rechnungsanschrift gekennzeichnet ist und gibt diese zurück.
		///Ist eine solche Anschrift nicht vorhanden, so wird nothing zurückgegeben.
		/// </summary>
		public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseAnschriftBasis GetRechnungsanschrift()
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
		/// &lt;Torderel-Teilbasis.NET&gt; Gibt die Hauptstrassenadresse zurück, sofern vorhanden.
		///Sucht eine Anschrift, die als Hauptstrassenadresse gekennzeichnet ist und gibt diese zurück.
		///Ist eine solche Anschrift nicht vorhanden, so wird nothing zurückgegeben.
		/// </summary>
		public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseAnschriftBasis GetHauptstrassenadresse()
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
		
		/// <summary>
		/// &lt;Torderel-Teilbasis.NET&gt; Gibt die Hauptpostfachadresse zurück, sofern vorhanden.
		///Sucht eine Anschrift, die als Hauptpostfachadresse gekennzeichnet ist und gibt diese zurück.
		///Ist eine solche Anschrift nicht vorhanden, so wird nothing zurückgegeben.
		/// </summary>
		public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseAnschriftBasis GetHauptpostfachadresse()
		{
			for (int n = 0; (n 
						< this.Count); n = (n + 1))
			{
				if ((this[n].Verwendungszwecke != null))
				{
					for (int o = 0; (o 
								< this[n].Verwendungszwecke.Count); o = (o + 1))
					{
						if ((System.Byte.Parse("3") == this[n].Verwendungszwecke[o].Art))
						{
							return this[n];
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// &lt;Torderel-Teilbasis.NET&gt; Gibt die Anschrift der Korrespondenz zurück, sofern vorhanden.
		///Sucht eine Anschrift, die als Korrespondenz-Anschrift gekennzeichnet ist und gibt diese zurück.
		///Ist eine solche Anschrift nicht vorhanden, so wird nothing zurückgegeben.
		/// </summary>
		public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseAnschriftBasis GetKorrespondenzadresse()
		{
			for (int n = 0; (n 
						< this.Count); n = (n + 1))
			{
				if ((this[n].Verwendungszwecke != null))
				{
					for (int o = 0; (o 
								< this[n].Verwendungszwecke.Count); o = (o + 1))
					{
						if ((System.Byte.Parse("5") == this[n].Verwendungszwecke[o].Art))
						{
							return this[n];
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// &lt;Torderel-Teilbasis.NET&gt; Gibt eine als Anschrift der Geschäftsleitung gekennzeichnete Anschrift zurück, sofern vorhanden.
		///Sucht eine Anschrift, die als Anschrift der Geschäftsleitung gekennzeichnet ist und gibt diese zurück.
		///Ist eine solche Anschrift nicht vorhanden, so wird nothing zurückgegeben.
		/// </summary>
		public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseAnschriftBasis GetAnschriftderGeschäftsleitung()
		{
			for (int n = 0; (n 
						< this.Count); n = (n + 1))
			{
				if ((this[n].Verwendungszwecke != null))
				{
					for (int o = 0; (o 
								< this[n].Verwendungszwecke.Count); o = (o + 1))
					{
						if ((System.Byte.Parse("4") == this[n].Verwendungszwecke[o].Art))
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
