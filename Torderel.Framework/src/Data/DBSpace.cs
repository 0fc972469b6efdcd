namespace Torderel.Framework.Data
{
	/// <summary>
	/// Class DBSpace stores all sizes of the DatabaseFile and it's free unallocated Space in MB
	/// </summary>
	public sealed class DBSpace
	{
		/// <summary>
		/// Size of the Database in MB
		/// </summary>
        public long DatabaseSize
		{
			get;
			set;
		}

		/// <summary>
		/// Size of the DatabaseChunk which was previously allocated and is now free to use
		/// </summary>
        public long UnallocatedSpace
		{
			get;
			set;
		}
	}
}
