namespace Torderel.ConfigDB.BusinessLogic.DataEnvironment.Implementation
{
    /// <summary>
    /// Key for one component/data-category pair; equality and hash ignore case so lookups in
    /// dictionaries match regardless of casing.
    /// </summary>
    internal class DataEnvCompCat
    {
        public DataEnvCompCat(string compId, string dataCat)
        {
            ComponentId = compId;
            DataCategoryName = dataCat;
        }

        public string ComponentId { get; set; }
        public string DataCategoryName { get; set; }

        public override string ToString()
        {
            return ComponentId + @"/" + DataCategoryName;
        }

        public override int GetHashCode()
        {
            // Adding the two hashes makes swapped pairs collide; harmless because Equals still
            // compares each field separately.
            return System.StringComparer.OrdinalIgnoreCase.GetHashCode(ComponentId) + System.StringComparer.OrdinalIgnoreCase.GetHashCode(DataCategoryName) ;
        }
        public override bool Equals(object obj)
        {
            if(obj==null)
                return false;

            var o = obj as DataEnvCompCat;

            if(o == null)
                return false;

            // Assumes both ComponentId values are non-null; a null field on the other instance
            // throws here.
            if(!o.ComponentId.Equals(ComponentId, System.StringComparison.OrdinalIgnoreCase))
                return false;

            if(!o.DataCategoryName.Equals(DataCategoryName, System.StringComparison.OrdinalIgnoreCase))
                return false;

            return true;
        }
    }
}
