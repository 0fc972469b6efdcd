namespace Torderel.Ixrenex.VVpro.Data
{
    using Torderel.Framework.Data.DataObjects;
    using System;
    using System.CodeDom.Compiler;
    using System.Data;

    [DbInfo(TableName="u_vsa_AllgemeinBlob", Alias="AllgemeinBlob")]
    [IDataObjectImplementation(typeof(IAllgemeinBlob))]
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public class AllgemeinBlob : DataObject, IAllgemeinBlob, IDataObject
    {
        #region CTOR
        public AllgemeinBlob(DataRow row, IDataObjectsContext context) : base(row, "AllgemeinBlob", context)
        {
        }


        public AllgemeinBlob()
        {
        }


        private AllgemeinBlob(DataRow row, string typeName, IDataObjectsContext context) : base(row, typeName, context)
        {
        }
        #endregion // CTOR
        [DataObjectCreator]
        public static IAllgemeinBlob Create(DataRow dataContainer, string typeName, IDataObjectsContext context)
        {
            return new AllgemeinBlob(dataContainer, typeName, context);
        }


        public static void RegisterCreators()
        {
            DataObjectFactory.RegisterCreator<IAllgemeinBlob>(new SingleCreator<IDataObject>(Create));
            DataObjectFactory.RegisterCreator<AllgemeinBlob>(new SingleCreator<IDataObject>(Create));
        }


        static Nullable<T> NullableGetter<T>(object o) where T: struct
        {
            if ((o == null) || (o == DBNull.Value))
            {
                return null;
            }
            return (T)o;
        }


        static T RefGetter<T>(object o)
        {
            if ((o != null) && (o != DBNull.Value))
            {
                return (T)o;
            }
            return default(T);
        }


        static T Getter<T>(object o)
        {
            if ((o == null) || (o == DBNull.Value))
            {
                throw new ArgumentNullException("o", "Null value has been passed for the column which is not nullable");
            }
            return (T)o;
        }

        [CreateDataTableColumn(true)]
        public int IdAllgemeinBlob
        {
            get
            {
                return Getter<int>(base[0]);
            }
            set
            {
                base[0] = value;
            }
        }

        [CreateDataTableColumn(true)]
        public object FileBinary
        {
            get
            {
                return RefGetter<object>(base[1]);
            }
            set
            {
                base[1] = value;
            }
        }

        [CreateDataTableColumn(true)]
        public string FileName
        {
            get
            {
                return RefGetter<string>(base[2]);
            }
            set
            {
                base[2] = value;
            }
        }

        [CreateDataTableColumn(true)]
        public string ZusatzInformation1
        {
            get
            {
                return RefGetter<string>(base[3]);
            }
            set
            {
                base[3] = value;
            }
        }

        [CreateDataTableColumn(true)]
        public string ZusatzInformation2
        {
            get
            {
                return RefGetter<string>(base[4]);
            }
            set
            {
                base[4] = value;
            }
        }

        [CreateDataTableColumn(true)]
        public string ZusatzInformation3
        {
            get
            {
                return RefGetter<string>(base[5]);
            }
            set
            {
                base[5] = value;
            }
        }

        [CreateDataTableColumn(true)]
        public string ZusatzInformation4
        {
            get
            {
                return RefGetter<string>(base[6]);
            }
            set
            {
                base[6] = value;
            }
        }

        [CreateDataTableColumn(true)]
        public string ZusatzInformation5
        {
            get
            {
                return RefGetter<string>(base[7]);
            }
            set
            {
                base[7] = value;
            }
        }
    }
}
