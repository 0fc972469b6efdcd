// The tests of the period rules (PeriodHelper) read the internal helper directly.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow.Tests")]
