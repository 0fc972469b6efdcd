using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Extenders
{
	/// <summary>
	/// Describes a simple extender context.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
	public class ExtenderContext : IExtenderContext
	{
		readonly Stack<IExtenderContextItem> contextStack = new Stack<IExtenderContextItem>();

		/// <inheritdoc />
		public IExtenderContext Clone()
		{
			IExtenderContext clone = new ExtenderContext();

			// ToArray lists the top item first; the list is reversed so the bottom item is pushed
			// first and the clone has the same order.
			var toClone = new List<IExtenderContextItem>(contextStack.ToArray());
			toClone.Reverse();
			foreach (var item in toClone)
			{
				// Only the item references are copied, so the clone shares them with this context.
				clone.Push(item);
			}

			return clone;
		}

		#region IExtenderContext Members

		/// <inheritdoc />
		public IEnumerable<TContextItem> GetContextItems<TContextItem>() where TContextItem : class, IExtenderContextItem
		{
			// Goes from the top of the stack down, so the item pushed last comes first.
			foreach (IExtenderContextItem contextItem in contextStack)
			{
				var rightItem = contextItem as TContextItem;
				if (rightItem != null)
				{
					yield return rightItem;
				}
			}
			yield break;
		}

		/// <inheritdoc />
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords")]
		public void Push(IExtenderContextItem contextItem)
		{
			contextStack.Push(contextItem);
		}

		/// <inheritdoc />
		public IExtenderContextItem Pop()
		{
			// Stack.Pop throws InvalidOperationException when the stack is empty.
			return contextStack.Pop();
		}

		#endregion
		/// <inheritdoc />
		public IExtenderContextItem Peek()
		{
			// Stack.Peek throws InvalidOperationException when the stack is empty.
			return contextStack.Peek();
		}
	}
}
