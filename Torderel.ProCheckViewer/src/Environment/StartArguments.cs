using System;
using System.Collections.Generic;
using System.Linq;
using Torderel.ProCheckViewer.Converter;
using Torderel.ProCheckViewer.Presentation;
using Torderel.VGS.BusinessCore.MainController.Business;
using Torderel.VGS.BusinessCore.MainController.Data;

namespace Torderel.ProCheckViewer.Environment
{
    /// <summary>
    /// The command line of the viewer: a file name and the switches of <see cref="CommandLineArg"/>;
    /// -prozessansicht, -suchbegriff and -suchart take the following argument as their value.
    /// </summary>
    internal class StartArguments
    {
        private readonly Dictionary<CommandLineParameter, string> parameters = new Dictionary<CommandLineParameter, string>();

        public StartArguments(IReadOnlyList<string> args)
        {
            for (int i = 0; i < args.Count; i++)
            {
                string arg = args[i];
                switch (arg.ToLowerInvariant())
                {
                    case CommandLineArg.TileView:
                        parameters[CommandLineParameter.TileView] = i + 1 < args.Count ? args[++i] : string.Empty;
                        break;
                    case CommandLineArg.SearchString:
                        parameters[CommandLineParameter.SearchString] = i + 1 < args.Count ? args[++i] : string.Empty;
                        break;
                    case CommandLineArg.SearchType:
                        parameters[CommandLineParameter.SearchType] = i + 1 < args.Count ? args[++i] : string.Empty;
                        break;
                    case CommandLineArg.RegisterFileAssociation:
                        parameters[CommandLineParameter.RegisterFileAssociation] = arg;
                        break;
                    case CommandLineArg.UnregisterFileAssociation:
                        parameters[CommandLineParameter.UnregisterFileAssociation] = arg;
                        break;
                    case CommandLineArg.NoAutoregisterFileAssociation:
                        parameters[CommandLineParameter.NoAutoregisterFileAssociation] = arg;
                        break;
                    case CommandLineArg.NoRedirect:
                        parameters[CommandLineParameter.NoRedirect] = arg;
                        break;
                    case CommandLineArg.NoSplashScreen:
                        parameters[CommandLineParameter.NoSplashScreen] = arg;
                        break;
                    default:
                        parameters[CommandLineParameter.FileName] = arg;
                        break;
                }
            }
        }

        public bool Has(CommandLineParameter parameter) => parameters.ContainsKey(parameter);

        public string this[CommandLineParameter parameter] => parameters.TryGetValue(parameter, out string value) ? value : null;

        /// <summary>The view to start with (-prozessansicht Tile|Classic); the default view otherwise.</summary>
        public View View => (View)new StringToViewConverter().Convert(this[CommandLineParameter.TileView] ?? string.Empty, typeof(View), null, null);

        /// <summary>
        /// The field the search compares (<see cref="ProcessSearchFields"/>) for each search field; the process name goes
        /// under the number of the points' names, with which the viewer's search also looks at the process name
        /// (ISearchType.ProcessName).
        /// </summary>
        private static readonly Dictionary<SearchField, ProcessSearchFields> ProcessSearchFieldOf = new Dictionary<SearchField, ProcessSearchFields>
        {
            { SearchField.ProcessName, ProcessSearchFields.NAME }, { SearchField.ActivityName, ProcessSearchFields.NAME },
            { SearchField.Detail, ProcessSearchFields.DETAIL }, { SearchField.Benefit, ProcessSearchFields.BENEFIT },
            { SearchField.Link, ProcessSearchFields.LINK }, { SearchField.Qualification, ProcessSearchFields.ZUSTAENDIGKEIT },
            { SearchField.Note, ProcessSearchFields.NOTIZ }, { SearchField.ClientInformation, ProcessSearchFields.MANDANTENBESONDERHEIT }
        };

        /// <summary>
        /// The fields to search (-suchart: numbers or names of the search fields, separated by commas), as the search compares
        /// them; empty for all fields.
        /// </summary>
        public IList<int> SearchFields =>
            (this[CommandLineParameter.SearchType] ?? string.Empty)
                .Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(s => Enum.TryParse(s.Trim(), true, out SearchField searchField) && ProcessSearchFieldOf.TryGetValue(searchField, out ProcessSearchFields processSearchField) ? (int)processSearchField : 0)
                .Where(f => f != 0)
                .ToList();
    }
}
