// Stand-in for the SDD master-data service (reached through Torderel.Sdd.Data.ClientPlugIn's request
// handler; the service is not part of this source tree). It answers read requests from stored master
// data: one XML file per data contract in the data folder, named "<contract identifier>.xml"
// (e.g. "Torderel.Sdd.Contract.Browse.1.2.xml"), in the contract's own XML shape. A read returns the
// records named by the request's element that match its filter expression.
namespace Torderel.Sdd.Data.ClientPlugIn
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Xml.Linq;
    using Torderel.Sdd.Data.ClientInterfaces;

    /// <summary>
    /// Executes read requests against the XML files of a data folder.
    /// <para>Records: the elements named like the request's element at the shallowest depth where
    /// such elements occur. The answer is the contract's document holding only the matching records
    /// (other collections removed); it has data when at least one record matched.</para>
    /// <para>Filters: empty (all records); the XML form <c>&lt;FilterExpression&gt;</c> with
    /// <c>ComparisonExpression</c> (Equals, NotEquals, Like with % and _, GreaterThan, LessThan, ...),
    /// <c>InExpression</c>, <c>AndExpression</c>/<c>OrExpression</c>/<c>NotExpression</c> and
    /// <c>ShowColumns</c> (the record's attributes and child elements to keep); or the text form
    /// "Field eq value [and Field eq value ...]". A field names an attribute or child element of the
    /// record ("@ID" the attribute ID), a path with "/" goes down child elements
    /// ("Person/Vorname").</para>
    /// </summary>
    public sealed class XmlFileRequestHandler : IRequestHandler
    {
        private readonly string dataDirectory;

        public XmlFileRequestHandler(string dataDirectory)
        {
            if (string.IsNullOrEmpty(dataDirectory))
            {
                throw new ArgumentNullException("dataDirectory");
            }

            this.dataDirectory = dataDirectory;
        }

        [Obsolete("Use the IRequestHandler.Execute methods that take a Request object as parameter.")]
        public string Execute(string requestXml)
        {
            throw new NotSupportedException("Requests are executed as Request objects.");
        }

        public Response Execute(Request request)
        {
            return this.Execute(request, true);
        }

        public Response Execute(Request request, bool throwOnServerError)
        {
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            try
            {
                if (request.Method != StandardInterfaces.ObjectCollectionAccess.Methods.Read)
                {
                    throw new ServiceException("SDD0001", "The data service stand-in only reads; method " + request.Method + " is not served.");
                }

                return this.Read(request.ContractIdentifier, request.GetParameter(StandardParameterNames.ElementName), request.GetParameter(StandardParameterNames.FilterExpression));
            }
            catch (ServiceException)
            {
                if (throwOnServerError)
                {
                    throw;
                }

                return new SddResponse(null, false);
            }
        }

        private Response Read(string contractIdentifier, string elementName, string filterExpression)
        {
            if (string.IsNullOrEmpty(elementName))
            {
                throw new ServiceException("SDD0002", "The request names no element.");
            }

            string file = Path.Combine(this.dataDirectory, contractIdentifier + ".xml");
            if (!File.Exists(file))
            {
                throw new ServiceException("SDD0003", "No data is stored for the contract " + contractIdentifier + ".");
            }

            XDocument document = XDocument.Load(file);
            List<XElement> named = document.Root.DescendantsAndSelf().Where(e => e.Name.LocalName == elementName).ToList();
            if (named.Count == 0)
            {
                return new SddResponse(document.ToString(), false);
            }

            int depth = named.Min(e => e.Ancestors().Count());
            List<XElement> records = named.Where(e => e.Ancestors().Count() == depth).ToList();

            Filter filter = Filter.Parse(filterExpression);
            List<XElement> matching = records.Where(filter.Matches).ToList();
            foreach (XElement record in records.Except(matching).ToList())
            {
                record.Remove();
            }

            // Only the collections holding the requested records stay in the answer.
            var keep = new HashSet<XElement>(matching.SelectMany(r => r.AncestorsAndSelf()));
            foreach (XElement other in document.Root.Descendants().Where(e => e.Ancestors().Count() <= depth && !keep.Contains(e)).ToList())
            {
                other.Remove();
            }

            foreach (XElement record in matching)
            {
                filter.ApplyShowColumns(record);
            }

            return new SddResponse(document.ToString(), matching.Count > 0);
        }

        /// <summary>A parsed filter expression.</summary>
        private sealed class Filter
        {
            private readonly Func<XElement, bool> condition;
            private readonly HashSet<string> showColumns;

            private Filter(Func<XElement, bool> condition, HashSet<string> showColumns)
            {
                this.condition = condition;
                this.showColumns = showColumns;
            }

            public static Filter Parse(string expression)
            {
                if (string.IsNullOrWhiteSpace(expression))
                {
                    return new Filter(r => true, null);
                }

                string trimmed = expression.Trim();
                if (!trimmed.StartsWith("<", StringComparison.Ordinal))
                {
                    return ParseText(trimmed);
                }

                XElement root = XElement.Parse(trimmed);
                HashSet<string> columns = null;
                var conditions = new List<Func<XElement, bool>>();
                foreach (XElement child in root.Elements())
                {
                    if (child.Name.LocalName == "ShowColumns")
                    {
                        columns = new HashSet<string>(((string)child.Attribute("list") ?? string.Empty).Split(',').Select(c => c.Trim().TrimStart('@')).Where(c => c.Length > 0));
                    }
                    else
                    {
                        conditions.Add(ParseCondition(child));
                    }
                }

                return new Filter(r => conditions.All(c => c(r)), columns);
            }

            public bool Matches(XElement record)
            {
                return this.condition(record);
            }

            public void ApplyShowColumns(XElement record)
            {
                if (this.showColumns == null)
                {
                    return;
                }

                foreach (XAttribute attribute in record.Attributes().Where(a => !a.IsNamespaceDeclaration && !this.showColumns.Contains(a.Name.LocalName)).ToList())
                {
                    attribute.Remove();
                }

                foreach (XElement element in record.Elements().Where(e => !this.showColumns.Contains(e.Name.LocalName)).ToList())
                {
                    element.Remove();
                }
            }

            private static Filter ParseText(string expression)
            {
                var conditions = new List<Func<XElement, bool>>();
                foreach (string part in Regex.Split(expression, @"\s+and\s+", RegexOptions.IgnoreCase))
                {
                    Match match = Regex.Match(part.Trim(), @"^(\S+)\s+(eq|ne)\s+'?(.*?)'?$", RegexOptions.IgnoreCase);
                    if (!match.Success)
                    {
                        throw new ServiceException("SDD0004", "The filter expression '" + part + "' cannot be read.");
                    }

                    string field = match.Groups[1].Value;
                    string value = match.Groups[3].Value;
                    bool equal = match.Groups[2].Value.Equals("eq", StringComparison.OrdinalIgnoreCase);
                    conditions.Add(r => FieldValues(r, field).Any(v => string.Equals(v, value, StringComparison.OrdinalIgnoreCase)) == equal);
                }

                return new Filter(r => conditions.All(c => c(r)), null);
            }

            private static Func<XElement, bool> ParseCondition(XElement node)
            {
                switch (node.Name.LocalName)
                {
                    case "AndExpression":
                    {
                        List<Func<XElement, bool>> parts = node.Elements().Select(ParseCondition).ToList();
                        return r => parts.All(p => p(r));
                    }

                    case "OrExpression":
                    {
                        List<Func<XElement, bool>> parts = node.Elements().Select(ParseCondition).ToList();
                        return r => parts.Any(p => p(r));
                    }

                    case "NotExpression":
                    {
                        Func<XElement, bool> inner = ParseCondition(node.Elements().First());
                        return r => !inner(r);
                    }

                    case "ComparisonExpression":
                    {
                        string op = (string)node.Attribute("operator") ?? "Equals";
                        string field = FieldOf(node.Elements().First(e => e.Name.LocalName == "LeftOperand"));
                        XElement literal = node.Elements().First(e => e.Name.LocalName == "RightOperand").Elements().First();
                        return r => FieldValues(r, field).Any(v => Compare(v, op, literal));
                    }

                    case "InExpression":
                    {
                        string field = FieldOf(node.Elements().First(e => e.Name.LocalName == "Value"));
                        List<XElement> literals = node.Elements().First(e => e.Name.LocalName == "In").Elements().ToList();
                        return r => FieldValues(r, field).Any(v => literals.Any(l => Compare(v, "Equals", l)));
                    }

                    default:
                        throw new ServiceException("SDD0005", "The filter element " + node.Name.LocalName + " is not known.");
                }
            }

            private static string FieldOf(XElement operand)
            {
                XElement field = operand.Elements().First(e => e.Name.LocalName == "Field");
                return (string)field.Attribute("name");
            }

            /// <summary>The values a field path names in a record (attribute or element text).</summary>
            private static IEnumerable<string> FieldValues(XElement record, string path)
            {
                string[] steps = path.Split('/');
                IEnumerable<XElement> current = new[] { record };
                for (int i = 0; i < steps.Length - 1; i++)
                {
                    string step = steps[i];
                    current = current.SelectMany(e => e.Elements().Where(c => c.Name.LocalName == step));
                }

                string last = steps[steps.Length - 1];
                bool attributeOnly = last.StartsWith("@", StringComparison.Ordinal);
                last = last.TrimStart('@');
                foreach (XElement element in current)
                {
                    foreach (XAttribute attribute in element.Attributes().Where(a => a.Name.LocalName == last))
                    {
                        yield return attribute.Value;
                    }

                    if (!attributeOnly)
                    {
                        foreach (XElement child in element.Elements().Where(c => c.Name.LocalName == last))
                        {
                            yield return child.Value;
                        }
                    }
                }
            }

            private static bool Compare(string value, string op, XElement literal)
            {
                string type = (string)literal.Attribute("type") ?? "String";
                string expected = (string)literal.Attribute("value") ?? literal.Value;
                int order;
                if (type == "Guid")
                {
                    Guid left, right;
                    if (!Guid.TryParse(value, out left) || !Guid.TryParse(expected, out right))
                    {
                        return false;
                    }

                    order = left.CompareTo(right);
                }
                else if (op == "Like")
                {
                    string pattern = "^" + Regex.Escape(expected).Replace("%", ".*").Replace("_", ".") + "$";
                    return Regex.IsMatch(value, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                }
                else if (type == "Int32" || type == "Int64" || type == "Decimal" || type == "Number")
                {
                    decimal left, right;
                    if (!decimal.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out left) || !decimal.TryParse(expected, NumberStyles.Any, CultureInfo.InvariantCulture, out right))
                    {
                        return false;
                    }

                    order = left.CompareTo(right);
                }
                else
                {
                    order = string.Compare(value, expected, StringComparison.OrdinalIgnoreCase);
                }

                switch (op)
                {
                    case "Equals": return order == 0;
                    case "NotEquals": return order != 0;
                    case "GreaterThan": return order > 0;
                    case "GreaterThanOrEquals": return order >= 0;
                    case "LessThan": return order < 0;
                    case "LessThanOrEquals": return order <= 0;
                    default: throw new ServiceException("SDD0006", "The operator " + op + " is not known.");
                }
            }
        }
    }
}
