using System;
using System.Globalization;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Utility
{
	/// <summary>
	/// A reference that can be released: after <see cref="Dispose"/> the referenced object is no
	/// longer reachable through it.
	/// </summary>
	public sealed class DisposableReference<T> : IDisposable
		where T : class
	{
		[NotNull]
		private readonly string name;
		private T value;

		public DisposableReference([NotNull] T value, [NotNull] string name)
		{
			Guard.ArgumentNotNull(value, nameof(value));
			this.value = value;
			this.name = name ?? string.Empty;
		}

		public bool IsDisposed
		{
			get { return value == null; }
		}

		/// <summary>
		/// The referenced object.
		/// </summary>
		/// <exception cref="ObjectDisposedException">The reference was released.</exception>
		[NotNull]
		public T Value
		{
			get
			{
				T current = value;
				if (current == null)
					throw new ObjectDisposedException(name, string.Format(CultureInfo.InvariantCulture, "The reference {0} was released.", name));
				return current;
			}
		}

		public void Dispose()
		{
			value = null;
		}
	}

	public static class DisposableReferenceExtensions
	{
		[NotNull]
		public static DisposableReference<T> AsDisposableReference<T>([NotNull] this T value, [NotNull] string name)
			where T : class
		{
			return new DisposableReference<T>(value, name);
		}
	}
}
