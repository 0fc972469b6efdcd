namespace Torderel.Ixrenex.VVpro.Data
{
    using Torderel.Framework.Data.DataObjects;
    using System;
    using System.CodeDom.Compiler;
    using System.Data;

    [DbInfo(TableName="u_vsa_Sperren", Alias="Sperren")]
    [IDataObjectImplementation(typeof(ISperren))]
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public class Sperren : DataObject, ISperren, IDataObject
    {
        #region CTOR
        public Sperren(DataRow row, IDataObjectsContext context) : base(row, "Sperren", context)
        {
        }


        public Sperren()
        {
        }


        private Sperren(DataRow row, string typeName, IDataObjectsContext context) : base(row, typeName, context)
        {
        }
        #endregion // CTOR
        [DataObjectCreator]
        public static ISperren Create(DataRow dataContainer, string typeName, IDataObjectsContext context)
        {
            return new Sperren(dataContainer, typeName, context);
        }


        public static void RegisterCreators()
        {
            DataObjectFactory.RegisterCreator<ISperren>(new SingleCreator<IDataObject>(Create));
            DataObjectFactory.RegisterCreator<Sperren>(new SingleCreator<IDataObject>(Create));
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
        public string SddMandantId
        {
            get
            {
                return RefGetter<string>(base[0]);
            }
            set
            {
                base[0] = value;
            }
        }

        [CreateDataTableColumn(true)]
        public string User
        {
            get
            {
                return RefGetter<string>(base[1]);
            }
            set
            {
                base[1] = value;
            }
        }

        [CreateDataTableColumn(true)]
        public string Workstation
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
        public string ConnectionId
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
        public string Ordnungsbegriff1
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
    }
}
