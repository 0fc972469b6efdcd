namespace Torderel.SiPa.AuthTok.Utilities;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Holds secret values in an array that Dispose zeroes, so callers should always dispose it,
/// ideally with using.
/// </summary>
public class TracelessArray<T> : IDisposable, IEnumerable<T>
{
    private GCHandle pinnedHandle;
    private bool     isDisposed;

    public T[] Values { get; }

    public int Length => this.Values.Length;

    public TracelessArray( int size = 0 )
    {
        // Size zero shares the empty array singleton instead of allocating a new array.
        this.Values       = size == 0 ? Array.Empty<T>() : new T[size];
        this.pinnedHandle = GCHandle.Alloc( this.Values, GCHandleType.Pinned );
    }

    /// <summary>
    /// Wraps the caller's array without copying, so Dispose also zeroes the caller's data.
    /// </summary>
    public TracelessArray( T[] values )
    {
        this.Values       = values;
        this.pinnedHandle = GCHandle.Alloc( this.Values, GCHandleType.Pinned );
    }

    /// <summary>
    /// Takes over a handle the caller already allocated; Dispose frees it, so the caller must not
    /// free it too.
    /// </summary>
    public TracelessArray( T[] values, GCHandle pinnedHandle )
    {
        this.Values       = values;
        this.pinnedHandle = pinnedHandle;
    }

    public void CopyFrom( TracelessArray<T> values, int length )
    {
        this.CopyFrom( values, ( long )length );
    }

    public void CopyFrom( TracelessArray<T> values, long length )
    {
        this.CopyFrom( values.Values, length );
    }

    public void CopyFrom( T[] values )
    {
        this.CopyFrom( values, values.Length );
    }

    public void CopyFrom( T[] values, int length )
    {
        this.CopyFrom( values, ( long )length );
    }

    public void CopyFrom( T[] values, long length )
    {
        // The copy is cut to this array's length, so a longer source is silently truncated rather
        // than overflowing.
        Array.Copy( values, 0L, this.Values, 0, length <= this.Values.Length ? length : this.Values.Length );
    }

    public T this[int index]
    {
        get => this.Values[index];
        set => this.Values[index] = value;
    }

    public IEnumerator<T> GetEnumerator()
    {
        return ( ( IEnumerable<T> )this.Values ).GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return this.Values.GetEnumerator();
    }

    public void Dispose()
    {
        this.Dispose( true );
        GC.SuppressFinalize( this );
    }

    protected virtual void Dispose( bool disposing )
    {
        if ( this.isDisposed )
        {
            return;
        }

        if ( disposing )
        {
            // The values are zeroed before the handle is freed, and only on explicit Dispose; the
            // finalizer path leaves them untouched.
            Array.Clear( this.Values, 0, this.Values.Length );
            this.pinnedHandle.Free();
        }

        this.isDisposed = true;
    }
}
