/*
 * Holds a cache file's path, its length, and a flag for whether the maximum length has been
 * reached, with one ReaderWriterLock for the length and another for the flag. The properties read
 * and write their fields directly and take no lock. Callers must bracket each access with the
 * matching Acquire and Release pair themselves, on the same thread.
 */
using System.Threading;

namespace CalraBex.SQLBrowser.Common
{
	public class CacheFileManager
	{
		#region variables and properties

		private string _filePath = string.Empty;
		private long _length = 0;
		private bool _alreadyMaxLength = false;
		/// <summary>
		/// Separate locks let threads work on Length and AlreadyMaxLength independently of each
		/// other, and neither lock covers FilePath.
		/// </summary>
		private ReaderWriterLock _rwLockLength = new ReaderWriterLock();
		private ReaderWriterLock _rwLockAlreadyMaxLength = new ReaderWriterLock();

		public string FilePath
		{
			get{ return this._filePath; }
			set{ this._filePath = value; }
		}

		public long Length
		{
			get{ return this._length; }
			set{ this._length = value; }
		}

		public bool AlreadyMaxLength
		{
			get{ return this._alreadyMaxLength; }
			set{ this._alreadyMaxLength = value; }
		}

		#endregion

		#region ReaderWriter lock

		/// <summary>
		/// Each acquire passes a timeout of -1, so it waits without limit. Every method here
		/// swallows any exception from the lock, so a failed acquire or release gives the caller no
		/// signal.
		/// </summary>
		public void AcquireWriterLockLength()
		{
			try{this._rwLockLength.AcquireWriterLock(-1);}catch{}
		}
		public void ReleaseWriterLockLength()
		{
			try{this._rwLockLength.ReleaseWriterLock();}catch{}
		}
		public void AcquireReaderLockLength()
		{
			try{this._rwLockLength.AcquireReaderLock(-1);}catch{}
		}
		public void ReleaseReaderLockLength()
		{
			try{this._rwLockLength.ReleaseReaderLock();}catch{}
		}
		public void AcquireWriterLockAlreadyMaxLength()
		{
			try{this._rwLockAlreadyMaxLength.AcquireWriterLock(-1);}catch{}
		}
		public void ReleaseWriterLockAlreadyMaxLength()
		{
			try{this._rwLockAlreadyMaxLength.ReleaseWriterLock();}catch{}
		}
		public void AcquireReaderLockAlreadyMaxLength()
		{
			try{this._rwLockAlreadyMaxLength.AcquireReaderLock(-1);}catch{}
		}
		public void ReleaseReaderLockAlreadyMaxLength()
		{
			try{this._rwLockAlreadyMaxLength.ReleaseReaderLock();}catch{}
		}
		#endregion
	}
}
