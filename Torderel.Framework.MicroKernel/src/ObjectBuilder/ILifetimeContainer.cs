using System;
using System.Collections;
using System.Collections.Generic;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ObjectBuilder {
	/// <summary>
	/// Owns the objects added to it; disposing the container disposes its contents together.
	/// </summary>
	public interface ILifetimeContainer : IEnumerable<object>, IEnumerable, IDisposable {

		int Count { get; }

		void Add(object item);

		[Pure]
		bool Contains(object item);

		void Remove(object item);
	}
}
