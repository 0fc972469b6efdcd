namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
	using System;

	internal class TraceCategories
	{
		/// <summary>
		/// The category name is this class's namespace, so renaming the namespace renames the trace
		/// category.
		/// </summary>
		public static String Default = typeof ( TraceCategories ).Namespace;
	}
}
