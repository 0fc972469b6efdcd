using System;
using Torderel.Framework.ObjectBuilder;

namespace Torderel.Framework.PresentationModel.Help
{
    /// <summary>
    /// The help id of a sub object of an adapted object. <see cref="HelpObjectAdapterBase"/>
    /// builds it through the work item's items (as the type the type catalog registers for
    /// <see cref="ISubObjectHelpInfo"/>), handing the values over as the named string
    /// dependencies "ObjectId", "ObjectHelpId" and "HelpCommand" ("True"/"False").
    /// </summary>
    public class SubObjectHelpInfo : ISubObjectHelpInfo
    {
        [InjectionConstructor]
        public SubObjectHelpInfo(
            [Dependency(Name = "ObjectId")] string objectId,
            [Dependency(Name = "ObjectHelpId")] string objectHelpId,
            [Dependency(Name = "HelpCommand")] string helpCommand)
        {
            ObjectId = objectId;
            ObjectHelpId = objectHelpId;
            bool isHelpCommand;
            HelpCommand = bool.TryParse(helpCommand, out isHelpCommand) && isHelpCommand;
        }

        public string ObjectId { get; private set; }

        public string ObjectHelpId { get; private set; }

        public bool HelpCommand { get; private set; }
    }
}
