namespace LookupOwinModels
{
    /// <summary>
    /// Answer of the number lookup (/lookup/api/lookupnumber): the contacts found for the number,
    /// best match first.
    /// </summary>
    public class ResponseLookupNumber
    {
        public List<ResponseLookupItem> Matches { get; set; } = new List<ResponseLookupItem>();
    }
}
