using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;

namespace Torderel.Ixrenex.VVpro.ExternalComponents
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
	[System.Xml.Serialization.XmlType(TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseKontaktCollection")]
	public class BrowseKontaktCollection : System.ComponentModel.BindingList<BrowseKontakt>, IDataObject
	{
		public System.Type ElementType{ get{ return typeof(Torderel.Ixrenex.VVpro.ExternalComponents.BrowseKontakt); } }
		public new Torderel.Ixrenex.VVpro.ExternalComponents.BrowseKontakt this[int idx] { get{ return Items[idx]; } set { base[idx] = value; if(value != null) value.Parent = this; } }
		private Dictionary<string, System.Collections.IList> collectionDictionary = new Dictionary<string, System.Collections.IList>();

		private IDataObject _parent;
		[XmlIgnore]
		[Browsable(false)]
		public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent
		{
			get { return _parent; }
			set 
			{ 
				_parent = value; 
				_parent.AddCollection(ElementType.ToString(),this);
			}
		}

		public virtual System.Collections.IList GetCollection(string key)
		{
			return SddHelper.GetCollection(this, collectionDictionary, key);
		}

		public virtual void AddCollection(string key, System.Collections.IList collection)
		{
			if(!collectionDictionary.ContainsKey(key))
				collectionDictionary.Add(key, collection);
		}

		public Torderel.Ixrenex.VVpro.ExternalComponents.BrowseKontakt GetByID(System.Guid ID)
		{
			for(int sddx=0;sddx<this.Count;sddx++)
			{
				if(ID == this[sddx].ID) return this[sddx];
			}
			return null;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
	[System.Xml.Serialization.XmlType(TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseKontaktDetailCollection")]
	public class BrowseKontaktDetailCollection : System.ComponentModel.BindingList<BrowseKontaktDetail>, IDataObject
	{
		public System.Type ElementType{ get{ return typeof(Torderel.Ixrenex.VVpro.ExternalComponents.BrowseKontaktDetail); } }
		public new Torderel.Ixrenex.VVpro.ExternalComponents.BrowseKontaktDetail this[int idx] { get{ return Items[idx]; } set { base[idx] = value; if(value != null) value.Parent = this; } }
		private Dictionary<string, System.Collections.IList> collectionDictionary = new Dictionary<string, System.Collections.IList>();

		private IDataObject _parent;
		[XmlIgnore]
		[Browsable(false)]
		public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent
		{
			get { return _parent; }
			set 
			{ 
				_parent = value; 
				_parent.AddCollection(ElementType.ToString(),this);
			}
		}

		public virtual System.Collections.IList GetCollection(string key)
		{
			return SddHelper.GetCollection(this, collectionDictionary, key);
		}

		public virtual void AddCollection(string key, System.Collections.IList collection)
		{
			if(!collectionDictionary.ContainsKey(key))
				collectionDictionary.Add(key, collection);
		}

		public Torderel.Ixrenex.VVpro.ExternalComponents.BrowseKontaktDetail GetByID(System.Guid ID)
		{
			for(int sddx=0;sddx<this.Count;sddx++)
			{
				if(ID == this[sddx].ID) return this[sddx];
			}
			return null;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
	[System.Xml.Serialization.XmlType(TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseMandantDetailCollection")]
	public class BrowseMandantDetailCollection : System.ComponentModel.BindingList<BrowseMandantDetail>, IDataObject
	{
		public System.Type ElementType{ get{ return typeof(Torderel.Ixrenex.VVpro.ExternalComponents.BrowseMandantDetail); } }
		public new Torderel.Ixrenex.VVpro.ExternalComponents.BrowseMandantDetail this[int idx] { get{ return Items[idx]; } set { base[idx] = value; if(value != null) value.Parent = this; } }
		private Dictionary<string, System.Collections.IList> collectionDictionary = new Dictionary<string, System.Collections.IList>();

		private IDataObject _parent;
		[XmlIgnore]
		[Browsable(false)]
		public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent
		{
			get { return _parent; }
			set 
			{ 
				_parent = value; 
				_parent.AddCollection(ElementType.ToString(),this);
			}
		}

		public virtual System.Collections.IList GetCollection(string key)
		{
			return SddHelper.GetCollection(this, collectionDictionary, key);
		}

		public virtual void AddCollection(string key, System.Collections.IList collection)
		{
			if(!collectionDictionary.ContainsKey(key))
				collectionDictionary.Add(key, collection);
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
	[System.Xml.Serialization.XmlType(TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseUnternehmensformCollection")]
	public class BrowseUnternehmensformCollection : System.ComponentModel.BindingList<BrowseUnternehmensform>, IDataObject
	{
		public System.Type ElementType{ get{ return typeof(Torderel.Ixrenex.VVpro.ExternalComponents.BrowseUnternehmensform); } }
		public new Torderel.Ixrenex.VVpro.ExternalComponents.BrowseUnternehmensform this[int idx] { get{ return Items[idx]; } set { base[idx] = value; if(value != null) value.Parent = this; } }
		private Dictionary<string, System.Collections.IList> collectionDictionary = new Dictionary<string, System.Collections.IList>();

		private IDataObject _parent;
		[XmlIgnore]
		[Browsable(false)]
		public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent
		{
			get { return _parent; }
			set 
			{ 
				_parent = value; 
				_parent.AddCollection(ElementType.ToString(),this);
			}
		}

		public virtual System.Collections.IList GetCollection(string key)
		{
			return SddHelper.GetCollection(this, collectionDictionary, key);
		}

		public virtual void AddCollection(string key, System.Collections.IList collection)
		{
			if(!collectionDictionary.ContainsKey(key))
				collectionDictionary.Add(key, collection);
		}

		[SddMethodInfo(PrimaryKey="ID",Style=SddMethodStyleEnum.Partially)]
		public Torderel.Ixrenex.VVpro.ExternalComponents.BrowseUnternehmensform GetByID(string ID)
		{
			for(int sddx=0;sddx<this.Count;sddx++)
			{
				if(ID == this[sddx].ID) return this[sddx];
			}
			return null;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
	[System.Xml.Serialization.XmlType(TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseBeziehungCollection")]
	public class BrowseBeziehungCollection : System.ComponentModel.BindingList<BrowseBeziehung>, IDataObject
	{
		public System.Type ElementType{ get{ return typeof(Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehung); } }
		public new Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehung this[int idx] { get{ return Items[idx]; } set { base[idx] = value; if(value != null) value.Parent = this; } }
		private Dictionary<string, System.Collections.IList> collectionDictionary = new Dictionary<string, System.Collections.IList>();

		private IDataObject _parent;
		[XmlIgnore]
		[Browsable(false)]
		public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent
		{
			get { return _parent; }
			set 
			{ 
				_parent = value; 
				_parent.AddCollection(ElementType.ToString(),this);
			}
		}

		public virtual System.Collections.IList GetCollection(string key)
		{
			return SddHelper.GetCollection(this, collectionDictionary, key);
		}

		public virtual void AddCollection(string key, System.Collections.IList collection)
		{
			if(!collectionDictionary.ContainsKey(key))
				collectionDictionary.Add(key, collection);
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
	[System.Xml.Serialization.XmlType(TypeName="Torderel.VC.Contract.SddBrowse.V1_2.SchnellInformationenKontaktCollection")]
	public class SchnellInformationenKontaktCollection : System.ComponentModel.BindingList<SchnellInformationenKontakt>, IDataObject
	{
		public System.Type ElementType{ get{ return typeof(Torderel.Ixrenex.VVpro.ExternalComponents.SchnellInformationenKontakt); } }
		public new Torderel.Ixrenex.VVpro.ExternalComponents.SchnellInformationenKontakt this[int idx] { get{ return Items[idx]; } set { base[idx] = value; if(value != null) value.Parent = this; } }
		private Dictionary<string, System.Collections.IList> collectionDictionary = new Dictionary<string, System.Collections.IList>();

		private IDataObject _parent;
		[XmlIgnore]
		[Browsable(false)]
		public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent
		{
			get { return _parent; }
			set 
			{ 
				_parent = value; 
				_parent.AddCollection(ElementType.ToString(),this);
			}
		}

		public virtual System.Collections.IList GetCollection(string key)
		{
			return SddHelper.GetCollection(this, collectionDictionary, key);
		}

		public virtual void AddCollection(string key, System.Collections.IList collection)
		{
			if(!collectionDictionary.ContainsKey(key))
				collectionDictionary.Add(key, collection);
		}

		[SddMethodInfo(PrimaryKey="ID",Style=SddMethodStyleEnum.Partially)]
		public Torderel.Ixrenex.VVpro.ExternalComponents.SchnellInformationenKontakt GetByID(System.Guid ID)
		{
			for(int sddx=0;sddx<this.Count;sddx++)
			{
				if(ID == this[sddx].ID) return this[sddx];
			}
			return null;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
	[System.Xml.Serialization.XmlType(TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseGeschaeftspartnerKundeCollection")]
	public class BrowseGeschaeftspartnerKundeCollection : System.ComponentModel.BindingList<BrowseGeschaeftspartnerKunde>, IDataObject
	{
		public System.Type ElementType{ get{ return typeof(Torderel.Ixrenex.VVpro.ExternalComponents.BrowseGeschaeftspartnerKunde); } }
		public new Torderel.Ixrenex.VVpro.ExternalComponents.BrowseGeschaeftspartnerKunde this[int idx] { get{ return Items[idx]; } set { base[idx] = value; if(value != null) value.Parent = this; } }
		private Dictionary<string, System.Collections.IList> collectionDictionary = new Dictionary<string, System.Collections.IList>();

		private IDataObject _parent;
		[XmlIgnore]
		[Browsable(false)]
		public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent
		{
			get { return _parent; }
			set 
			{ 
				_parent = value; 
				_parent.AddCollection(ElementType.ToString(),this);
			}
		}

		public virtual System.Collections.IList GetCollection(string key)
		{
			return SddHelper.GetCollection(this, collectionDictionary, key);
		}

		public virtual void AddCollection(string key, System.Collections.IList collection)
		{
			if(!collectionDictionary.ContainsKey(key))
				collectionDictionary.Add(key, collection);
		}

		[SddMethodInfo(PrimaryKey="ID",Style=SddMethodStyleEnum.Partially)]
		public Torderel.Ixrenex.VVpro.ExternalComponents.BrowseGeschaeftspartnerKunde GetByID(System.Guid ID)
		{
			for(int sddx=0;sddx<this.Count;sddx++)
			{
				if(ID == this[sddx].ID) return this[sddx];
			}
			return null;
		}

		[SddMethodInfo(PrimaryKey="Nummer",Style=SddMethodStyleEnum.Partially)]
		public Torderel.Ixrenex.VVpro.ExternalComponents.BrowseGeschaeftspartnerKunde GetByNummer(System.String Nummer)
		{
			for(int sddx=0;sddx<this.Count;sddx++)
			{
				if(Nummer == this[sddx].Nummer) return this[sddx];
			}
			return null;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
	[System.Xml.Serialization.XmlType(TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseGeschaeftspartnerLieferantCollection")]
	public class BrowseGeschaeftspartnerLieferantCollection : System.ComponentModel.BindingList<BrowseGeschaeftspartnerLieferant>, IDataObject
	{
		public System.Type ElementType{ get{ return typeof(Torderel.Ixrenex.VVpro.ExternalComponents.BrowseGeschaeftspartnerLieferant); } }
		public new Torderel.Ixrenex.VVpro.ExternalComponents.BrowseGeschaeftspartnerLieferant this[int idx] { get{ return Items[idx]; } set { base[idx] = value; if(value != null) value.Parent = this; } }
		private Dictionary<string, System.Collections.IList> collectionDictionary = new Dictionary<string, System.Collections.IList>();

		private IDataObject _parent;
		[XmlIgnore]
		[Browsable(false)]
		public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent
		{
			get { return _parent; }
			set 
			{ 
				_parent = value; 
				_parent.AddCollection(ElementType.ToString(),this);
			}
		}

		public virtual System.Collections.IList GetCollection(string key)
		{
			return SddHelper.GetCollection(this, collectionDictionary, key);
		}

		public virtual void AddCollection(string key, System.Collections.IList collection)
		{
			if(!collectionDictionary.ContainsKey(key))
				collectionDictionary.Add(key, collection);
		}

		[SddMethodInfo(PrimaryKey="ID",Style=SddMethodStyleEnum.Partially)]
		public Torderel.Ixrenex.VVpro.ExternalComponents.BrowseGeschaeftspartnerLieferant GetByID(System.Guid ID)
		{
			for(int sddx=0;sddx<this.Count;sddx++)
			{
				if(ID == this[sddx].ID) return this[sddx];
			}
			return null;
		}

		[SddMethodInfo(PrimaryKey="Nummer",Style=SddMethodStyleEnum.Partially)]
		public Torderel.Ixrenex.VVpro.ExternalComponents.BrowseGeschaeftspartnerLieferant GetByNummer(System.String Nummer)
		{
			for(int sddx=0;sddx<this.Count;sddx++)
			{
				if(Nummer == this[sddx].Nummer) return this[sddx];
			}
			return null;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
	[System.Xml.Serialization.XmlType(TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseGeschaeftspartnerDetailCollection")]
	public class BrowseGeschaeftspartnerDetailCollection : System.ComponentModel.BindingList<BrowseGeschaeftspartnerDetail>, IDataObject
	{
		public System.Type ElementType{ get{ return typeof(Torderel.Ixrenex.VVpro.ExternalComponents.BrowseGeschaeftspartnerDetail); } }
		public new Torderel.Ixrenex.VVpro.ExternalComponents.BrowseGeschaeftspartnerDetail this[int idx] { get{ return Items[idx]; } set { base[idx] = value; if(value != null) value.Parent = this; } }
		private Dictionary<string, System.Collections.IList> collectionDictionary = new Dictionary<string, System.Collections.IList>();

		private IDataObject _parent;
		[XmlIgnore]
		[Browsable(false)]
		public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent
		{
			get { return _parent; }
			set 
			{ 
				_parent = value; 
				_parent.AddCollection(ElementType.ToString(),this);
			}
		}

		public virtual System.Collections.IList GetCollection(string key)
		{
			return SddHelper.GetCollection(this, collectionDictionary, key);
		}

		public virtual void AddCollection(string key, System.Collections.IList collection)
		{
			if(!collectionDictionary.ContainsKey(key))
				collectionDictionary.Add(key, collection);
		}

		[SddMethodInfo(PrimaryKey="ID",Style=SddMethodStyleEnum.Partially)]
		public Torderel.Ixrenex.VVpro.ExternalComponents.BrowseGeschaeftspartnerDetail GetByID(System.Guid ID)
		{
			for(int sddx=0;sddx<this.Count;sddx++)
			{
				if(ID == this[sddx].ID) return this[sddx];
			}
			return null;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
	[System.Xml.Serialization.XmlType(TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseKanzleiunternehmenCollection")]
	public class BrowseKanzleiunternehmenCollection : System.ComponentModel.BindingList<BrowseKanzleiunternehmen>, IDataObject
	{
		public System.Type ElementType{ get{ return typeof(Torderel.Ixrenex.VVpro.ExternalComponents.BrowseKanzleiunternehmen); } }
		public new Torderel.Ixrenex.VVpro.ExternalComponents.BrowseKanzleiunternehmen this[int idx] { get{ return Items[idx]; } set { base[idx] = value; if(value != null) value.Parent = this; } }
		private Dictionary<string, System.Collections.IList> collectionDictionary = new Dictionary<string, System.Collections.IList>();

		private IDataObject _parent;
		[XmlIgnore]
		[Browsable(false)]
		public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent
		{
			get { return _parent; }
			set 
			{ 
				_parent = value; 
				_parent.AddCollection(ElementType.ToString(),this);
			}
		}

		public virtual System.Collections.IList GetCollection(string key)
		{
			return SddHelper.GetCollection(this, collectionDictionary, key);
		}

		public virtual void AddCollection(string key, System.Collections.IList collection)
		{
			if(!collectionDictionary.ContainsKey(key))
				collectionDictionary.Add(key, collection);
		}

		[SddMethodInfo(PrimaryKey="Nummer",Style=SddMethodStyleEnum.Partially)]
		public Torderel.Ixrenex.VVpro.ExternalComponents.BrowseKanzleiunternehmen GetByNummer(System.UInt32 Nummer)
		{
			for(int sddx=0;sddx<this.Count;sddx++)
			{
				if(Nummer == this[sddx].Nummer) return this[sddx];
			}
			return null;
		}

		public Torderel.Ixrenex.VVpro.ExternalComponents.BrowseKanzleiunternehmen GetByID(System.Guid ID)
		{
			for(int sddx=0;sddx<this.Count;sddx++)
			{
				if(ID == this[sddx].ID) return this[sddx];
			}
			return null;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
	[System.Xml.Serialization.XmlType(TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseRedundanzEintragCollection")]
	public class BrowseRedundanzEintragCollection : System.ComponentModel.BindingList<BrowseRedundanzEintrag>, IDataObject
	{
		public System.Type ElementType{ get{ return typeof(Torderel.Ixrenex.VVpro.ExternalComponents.BrowseRedundanzEintrag); } }
		public new Torderel.Ixrenex.VVpro.ExternalComponents.BrowseRedundanzEintrag this[int idx] { get{ return Items[idx]; } set { base[idx] = value; if(value != null) value.Parent = this; } }
		private Dictionary<string, System.Collections.IList> collectionDictionary = new Dictionary<string, System.Collections.IList>();

		private IDataObject _parent;
		[XmlIgnore]
		[Browsable(false)]
		public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent
		{
			get { return _parent; }
			set 
			{ 
				_parent = value; 
				_parent.AddCollection(ElementType.ToString(),this);
			}
		}

		public virtual System.Collections.IList GetCollection(string key)
		{
			return SddHelper.GetCollection(this, collectionDictionary, key);
		}

		public virtual void AddCollection(string key, System.Collections.IList collection)
		{
			if(!collectionDictionary.ContainsKey(key))
				collectionDictionary.Add(key, collection);
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
	[System.Xml.Serialization.XmlType(TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseKollisionpruefungCollection")]
	public class BrowseKollisionpruefungCollection : System.ComponentModel.BindingList<BrowseKollisionpruefung>, IDataObject
	{
		public System.Type ElementType{ get{ return typeof(Torderel.Ixrenex.VVpro.ExternalComponents.BrowseKollisionpruefung); } }
		public new Torderel.Ixrenex.VVpro.ExternalComponents.BrowseKollisionpruefung this[int idx] { get{ return Items[idx]; } set { base[idx] = value; if(value != null) value.Parent = this; } }
		private Dictionary<string, System.Collections.IList> collectionDictionary = new Dictionary<string, System.Collections.IList>();

		private IDataObject _parent;
		[XmlIgnore]
		[Browsable(false)]
		public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent
		{
			get { return _parent; }
			set 
			{ 
				_parent = value; 
				_parent.AddCollection(ElementType.ToString(),this);
			}
		}

		public virtual System.Collections.IList GetCollection(string key)
		{
			return SddHelper.GetCollection(this, collectionDictionary, key);
		}

		public virtual void AddCollection(string key, System.Collections.IList collection)
		{
			if(!collectionDictionary.ContainsKey(key))
				collectionDictionary.Add(key, collection);
		}

		[SddMethodInfo(PrimaryKey="ID",Style=SddMethodStyleEnum.Partially)]
		public Torderel.Ixrenex.VVpro.ExternalComponents.BrowseKollisionpruefung GetByID(System.Guid ID)
		{
			for(int sddx=0;sddx<this.Count;sddx++)
			{
				if(ID == this[sddx].ID) return this[sddx];
			}
			return null;
		}

		public Torderel.Ixrenex.VVpro.ExternalComponents.BrowseKollisionpruefung GetByBeziehungIDArtID(System.Guid BeziehungID,System.String ArtID)
		{
			for(int sddx=0;sddx<this.Count;sddx++)
			{
				if(this[sddx].Beziehungen != null)
				{
					for(int sddx1=0;sddx1<this[sddx].Beziehungen.Count;sddx1++)
					{
						if(ArtID == this[sddx].Beziehungen[sddx1].ArtID && BeziehungID == this[sddx].Beziehungen[sddx1].ID) return this[sddx];
					}
				}
			}
			return null;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
	[System.Xml.Serialization.XmlType(TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseBeziehungsartCollection")]
	public class BrowseBeziehungsartCollection : System.ComponentModel.BindingList<BrowseBeziehungsart>, IDataObject
	{
		public System.Type ElementType{ get{ return typeof(Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungsart); } }
		public new Torderel.Ixrenex.VVpro.ExternalComponents.BrowseBeziehungsart this[int idx] { get{ return Items[idx]; } set { base[idx] = value; if(value != null) value.Parent = this; } }
		private Dictionary<string, System.Collections.IList> collectionDictionary = new Dictionary<string, System.Collections.IList>();

		private IDataObject _parent;
		[XmlIgnore]
		[Browsable(false)]
		public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent
		{
			get { return _parent; }
			set 
			{ 
				_parent = value; 
				_parent.AddCollection(ElementType.ToString(),this);
			}
		}

		public virtual System.Collections.IList GetCollection(string key)
		{
			return SddHelper.GetCollection(this, collectionDictionary, key);
		}

		public virtual void AddCollection(string key, System.Collections.IList collection)
		{
			if(!collectionDictionary.ContainsKey(key))
				collectionDictionary.Add(key, collection);
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
	[System.Xml.Serialization.XmlType(TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseMandantKanzleiniederlassungCollection")]
	public class BrowseMandantKanzleiniederlassungCollection : System.ComponentModel.BindingList<BrowseMandantKanzleiniederlassung>, IDataObject
	{
		public System.Type ElementType{ get{ return typeof(Torderel.Ixrenex.VVpro.ExternalComponents.BrowseMandantKanzleiniederlassung); } }
		public new Torderel.Ixrenex.VVpro.ExternalComponents.BrowseMandantKanzleiniederlassung this[int idx] { get{ return Items[idx]; } set { base[idx] = value; if(value != null) value.Parent = this; } }
		private Dictionary<string, System.Collections.IList> collectionDictionary = new Dictionary<string, System.Collections.IList>();

		private IDataObject _parent;
		[XmlIgnore]
		[Browsable(false)]
		public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent
		{
			get { return _parent; }
			set 
			{ 
				_parent = value; 
				_parent.AddCollection(ElementType.ToString(),this);
			}
		}

		public virtual System.Collections.IList GetCollection(string key)
		{
			return SddHelper.GetCollection(this, collectionDictionary, key);
		}

		public virtual void AddCollection(string key, System.Collections.IList collection)
		{
			if(!collectionDictionary.ContainsKey(key))
				collectionDictionary.Add(key, collection);
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
	[System.Xml.Serialization.XmlType(TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseMandantKanzleisachgebietCollection")]
	public class BrowseMandantKanzleisachgebietCollection : System.ComponentModel.BindingList<BrowseMandantKanzleisachgebiet>, IDataObject
	{
		public System.Type ElementType{ get{ return typeof(Torderel.Ixrenex.VVpro.ExternalComponents.BrowseMandantKanzleisachgebiet); } }
		public new Torderel.Ixrenex.VVpro.ExternalComponents.BrowseMandantKanzleisachgebiet this[int idx] { get{ return Items[idx]; } set { base[idx] = value; if(value != null) value.Parent = this; } }
		private Dictionary<string, System.Collections.IList> collectionDictionary = new Dictionary<string, System.Collections.IList>();

		private IDataObject _parent;
		[XmlIgnore]
		[Browsable(false)]
		public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent
		{
			get { return _parent; }
			set 
			{ 
				_parent = value; 
				_parent.AddCollection(ElementType.ToString(),this);
			}
		}

		public virtual System.Collections.IList GetCollection(string key)
		{
			return SddHelper.GetCollection(this, collectionDictionary, key);
		}

		public virtual void AddCollection(string key, System.Collections.IList collection)
		{
			if(!collectionDictionary.ContainsKey(key))
				collectionDictionary.Add(key, collection);
		}
	}
}
