// The collections of the browse contract whose generated files are missing, written in the pattern of
// the generated collections beside them (e.g. BrowseKommunikationsVerwendungszweckBasis.Collection.cs).
namespace Torderel.Ixrenex.VVpro.ExternalComponents
{
	/// <summary>
	/// &lt;jedermann&gt; BrowseFinanzamtsbeziehungVerwendungszweckBasisCollection auf einem Flat-Browse
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseFinanzamtsbeziehungVerwendungszweckBasisCollection")]
	public class BrowseFinanzamtsbeziehungVerwendungszweckBasisCollection : System.ComponentModel.BindingList<global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseFinanzamtsbeziehungVerwendungszweckBasis>, global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject
	{
		
		private global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
		
		public System.Type ElementType
		{
			get
			{
				return typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseFinanzamtsbeziehungVerwendungszweckBasis);
			}
		}
		
		public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseFinanzamtsbeziehungVerwendungszweckBasis this[int idx]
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
	}

	/// <summary>
	/// &lt;jedermann&gt; BrowseBankverbindungVerwendungszweckBasisCollection auf einem Flat-Browse
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseBankverbindungVerwendungszweckBasisCollection")]
	public class BrowseBankverbindungVerwendungszweckBasisCollection : System.ComponentModel.BindingList<global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBankverbindungVerwendungszweckBasis>, global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject
	{
		
		private global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
		
		public System.Type ElementType
		{
			get
			{
				return typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBankverbindungVerwendungszweckBasis);
			}
		}
		
		public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBankverbindungVerwendungszweckBasis this[int idx]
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
	}

	/// <summary>
	/// &lt;jedermann&gt; KontaktDetailAnschriftCollection auf einem Flat-Browse
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.VC.Contract.SddBrowse.V1_2.KontaktDetailAnschriftCollection")]
	public class KontaktDetailAnschriftCollection : System.ComponentModel.BindingList<global::Torderel.Ixrenex.VVpro.ExternalComponents.KontaktDetailAnschrift>, global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject
	{
		
		private global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
		
		public System.Type ElementType
		{
			get
			{
				return typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.KontaktDetailAnschrift);
			}
		}
		
		public global::Torderel.Ixrenex.VVpro.ExternalComponents.KontaktDetailAnschrift this[int idx]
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
	}

	/// <summary>
	/// &lt;jedermann&gt; KontaktDetailKommunikationCollection auf einem Flat-Browse
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.VC.Contract.SddBrowse.V1_2.KontaktDetailKommunikationCollection")]
	public class KontaktDetailKommunikationCollection : System.ComponentModel.BindingList<global::Torderel.Ixrenex.VVpro.ExternalComponents.KontaktDetailKommunikation>, global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject
	{
		
		private global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
		
		public System.Type ElementType
		{
			get
			{
				return typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.KontaktDetailKommunikation);
			}
		}
		
		public global::Torderel.Ixrenex.VVpro.ExternalComponents.KontaktDetailKommunikation this[int idx]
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
	}

	/// <summary>
	/// &lt;jedermann&gt; BrowseKontaktAenderungsTimestampCollection auf einem Flat-Browse
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseKontaktAenderungsTimestampCollection")]
	public class BrowseKontaktAenderungsTimestampCollection : System.ComponentModel.BindingList<global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseKontaktAenderungsTimestamp>, global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject
	{
		
		private global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
		
		public System.Type ElementType
		{
			get
			{
				return typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseKontaktAenderungsTimestamp);
			}
		}
		
		public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseKontaktAenderungsTimestamp this[int idx]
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
	}

	/// <summary>
	/// &lt;jedermann&gt; BrowseGeschaeftspartnerAenderungsTimestampCollection auf einem Flat-Browse
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseGeschaeftspartnerAenderungsTimestampCollection")]
	public class BrowseGeschaeftspartnerAenderungsTimestampCollection : System.ComponentModel.BindingList<global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseGeschaeftspartnerAenderungsTimestamp>, global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject
	{
		
		private global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
		
		public System.Type ElementType
		{
			get
			{
				return typeof(global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseGeschaeftspartnerAenderungsTimestamp);
			}
		}
		
		public global::Torderel.Ixrenex.VVpro.ExternalComponents.BrowseGeschaeftspartnerAenderungsTimestamp this[int idx]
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
	}
}
