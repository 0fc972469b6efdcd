using System;


using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Data
{
	[AttributeUsage(AttributeTargets.Property|AttributeTargets.Field)]
	public sealed class NullableAttribute: Attribute
	{
		private readonly bool isNullable;
		/// <summary>
		/// The default is created lazily without locking, so concurrent first calls may build
		/// separate instances that behave the same.
		/// </summary>
		private static NullableAttribute _Default;

		[NotNull]
		public static NullableAttribute Default
		{
			get
			{
				if (_Default == null)
				{
					_Default = new NullableAttribute(false);
				}
				return _Default;
			}
		}

		public bool IsNullable
		{
			get { return isNullable; }
		}

		public NullableAttribute(bool isNullable)
		{
			this.isNullable = isNullable;
		}
	}
}
