using System;

namespace Torderel.Raltevan.TaxCalculation
{
    /// <summary>
    /// Key data every params and result object carries: assessment year, person and object id.
    /// Two instances are equal when all three match; the dictionaries look entries up this way.
    /// </summary>
    public class StandardParams : ICloneable
    {
        public int Veranlagungszeitraum { get; set; }

        public Person TaxPerson { get; set; }

        public int? ObjectId { get; set; }

        public StandardParams Clone()
        {
            return (StandardParams)MemberwiseClone();
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        public override bool Equals(object obj)
        {
            return obj is StandardParams other
                   && Veranlagungszeitraum == other.Veranlagungszeitraum
                   && TaxPerson == other.TaxPerson
                   && ObjectId.GetValueOrDefault() == other.ObjectId.GetValueOrDefault();
        }

        public override int GetHashCode()
        {
            return (Veranlagungszeitraum * 31 + (int)TaxPerson) * 31 + ObjectId.GetValueOrDefault();
        }
    }
}
