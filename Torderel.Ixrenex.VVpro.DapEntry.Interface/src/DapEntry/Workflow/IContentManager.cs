namespace Torderel.Ixrenex.VVpro.DapEntry.Workflow
{
    public interface IContentManager
    {
        /// <summary>
        /// Single content operation keyed by a string id.
        /// </summary>
        void DoSomething(string id);
                
    }
}
