using Torderel.Framework.Diagnostics.RealTimeTracing;

namespace Torderel.Framework.Windows.Forms
{
	public abstract class RttExceptionsComponent : RttWindowsFormsApplication
	{
		private const Component COMPONENT = Component.Exceptions;

		public sealed class RttExceptionInfoDialogModule : RttExceptionsComponent
		{
			private const Module MODULE = Module.ExceptionInfoDialog;

			/// <summary>
			/// Every code combines UserInterface, application 40, component Exceptions (1) and
			/// module ExceptionInfoDialog (1). ShowDialog is therefore (UserInterface, 40, 1, 1,
			/// 1).
			/// </summary>
			private static OPCode Create(int code)
			{
				return new OPCode(OPDomain.UserInterface, (int)APPLICATION, (int)COMPONENT, (int)MODULE, code);
			}

			/// <summary>
			/// Code: 1
			/// </summary>
			public static readonly OPCode ShowDialog = Create(1);

			/// <summary>
			/// Code: 2
			/// </summary>
			public static readonly OPCode TryShowExceptionAnyway = Create(2);
		}

		protected enum Module
		{
			ExceptionInfoDialog = 1
		}
	}
}
