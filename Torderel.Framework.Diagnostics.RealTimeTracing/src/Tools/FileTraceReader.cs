namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Globalization;
  using System.IO;

  /// <summary>
  /// This class encapsulates access to a trace file.
  /// It is intended for trace viewing, not for reading an actual trace.
  /// </summary>
  /// <remarks><b>Note concerning use of .Length and .Position</b>: The length of a trace file changes
  /// while it is being traced.  Thus Length is fetched from disk again whenever the reader reaches
  /// the previously known end of the file.  User code can get the current file length by accessing
  /// the Length property.</remarks>
  public sealed class FileTraceReader : ITraceReader
  {
    /// <summary>
    /// It must be readable and seekable, because EndOfTrace compares Position with Length.
    /// </summary>
    private readonly Stream file;

    /// <summary>
    /// <c>true</c> iff the file is open, false otherwise.
    /// </summary>
    private bool open;

    /// <summary>
    /// Length to which the file reader has read.
    /// </summary>
    private long length;

    /// <summary>
    /// Optional. When it is set, every element is converted before its data is used.
    /// </summary>
    private readonly Func<ITraceElement, ITraceElement> converter;

    /// <summary>
    /// This backing field stores the disposed state of the object.
    /// </summary>
    private bool disposed;

    /// <summary>
    /// This backing field indicates whether to close the file stream when the
    /// object is disposed.
    /// </summary>
    private readonly bool closeFile;

    private TraceElement ReadNextTraceElement()
    {
      // Holds the fixed part plus all text records, and is sized for the largest element. A text
      // block bigger than what is left of the buffer is rejected below.
      var buffer = new byte[4128]; // enough for maximum TraceElement size
      
      // Read non-text data:
      if (file.Read(buffer, 0, TraceElement.CommonSize) < TraceElement.CommonSize)
      {
        throw new InvalidCastException(Properties.Resources.TraceElementMissingData);
      }

      unsafe
      {
        fixed (byte* ptr = buffer)
        {
          var trcElemPtr = (TraceEngine.TraceElemStruct*)ptr;
          // The text count is taken before conversion, because the converted data may replace the
          // struct, and the count must still match what is stored in the file.
          short numberOfMmrbTextRecords = trcElemPtr->numTextElems;

          // If there is a converter, set fields from it:
          if (this.converter != null)
          {
            // The converted element is written back over the buffer. The TraceElement built below
            // then reflects the conversion, while the text is still read from the file as it is.
            var newTraceElem = this.converter.Invoke(new TraceElement(trcElemPtr));
            var nonText = newTraceElem as TraceElement;
            *trcElemPtr = nonText != null ? nonText.Data : new TraceEngine.TraceElemStruct
            {
              position = newTraceElem.Position,
              numTextElems = numberOfMmrbTextRecords,
              userId = newTraceElem.UserId,
              tickCount = newTraceElem.TickCount,
              operation = newTraceElem.OperationValue,
              state = newTraceElem.StateValue,
              beginPosition = newTraceElem.BeginPosition,
              objectId = newTraceElem.ObjectIdValue,
              value0 = newTraceElem.Value0,
              value1 = newTraceElem.Value1,
              value2 = newTraceElem.Value2,
              value3 = newTraceElem.Value3,
            };
          }
          
          // Read text (all MmrbText structures and into one buffer):
          if (numberOfMmrbTextRecords > 0)
          {
            unchecked
            {
              // The count is a short, so the product is computed unchecked. A negative count makes
              // it negative, and that is caught by the check below.
              var numberOfBytesForMmrbTextRecords = numberOfMmrbTextRecords * TraceElement.SizeofMmrbTextStruct;
              if (numberOfBytesForMmrbTextRecords < 0 // overflow
                  || numberOfBytesForMmrbTextRecords > buffer.Length - TraceElement.CommonSize)
              {
                throw new InvalidCastException(Properties.Resources.TraceElementBufferTooSmall);
              }

              // Read whole text into buffer:
              if (file.Read(buffer, TraceElement.CommonSize, numberOfBytesForMmrbTextRecords) < numberOfBytesForMmrbTextRecords)
              {
                throw new InvalidCastException(Properties.Resources.TraceElementMissingData);
              }
            }
          }

          // OPCodeName is set when the trace element object is instantiated.
          return new TraceElement(buffer, numberOfMmrbTextRecords);
        }
      }
    }

    private TraceElement ReadNextTraceElementHeader()
    {
      // read only the fixed part of the trace element
      byte[] buffer = new byte[TraceElement.CommonSize];
      if (file.Read(buffer, 0, TraceElement.CommonSize) < TraceElement.CommonSize)
      {
        throw new InvalidCastException(Properties.Resources.TraceElementMissingData);
      }

      if (this.converter != null)
      {
        // The converted element is serialized back to bytes, so the TraceElement that is returned
        // is rebuilt from the converted data.
        buffer = TraceEngine.TraceElementBinaryFormatter.GetBytes(this.converter.Invoke(new TraceElement(buffer))); 
      }

      // OPCodeName is set when the trace element object is instantiated.
      return new TraceElement(buffer)
      {
        IsError = false, // all error logic is removed, error state is realized as TraceElement.State
      };
    }

    /// <summary>
    /// Reads the element's text bytes and throws them away, so the stream ends up at the start of
    /// the next element.
    /// </summary>
    private void SkipTraceElementText(TraceElement element)
    {
      var numberOfTextElements = element.NumberOfTextElements;
      if (numberOfTextElements <= 0)
      {
        return;
      }

      var numberOfBytesToRead = numberOfTextElements * TraceElement.SizeofMmrbTextStruct;
      // The text count is checked against MaximumNumberOfTextElements, so a corrupt count throws
      // instead of causing a huge allocation.
      if (numberOfBytesToRead < 0 || numberOfTextElements > TraceElement.MaximumNumberOfTextElements)
      {
        throw new InvalidCastException("not enough space in buffer");
      }

      var buffer = new byte[numberOfBytesToRead];
      if (file.Read(buffer, 0, numberOfBytesToRead) < numberOfBytesToRead)
      {
        throw new InvalidCastException(Properties.Resources.TraceElementMissingData);
      }      
    }

    private TraceElement ReadTraceElementText(TraceElement element)
    {
      var numberOfTextElements = element.NumberOfTextElements;

      if (numberOfTextElements <= 0)
      {
        return element;
      }

      var numberOfBytesToRead = numberOfTextElements * TraceElement.SizeofMmrbTextStruct;

      if (numberOfBytesToRead < 0 // overflow
          || numberOfTextElements > TraceElement.MaximumNumberOfTextElements)
      {
        throw new InvalidCastException("not enough space in buffer");
      }

      // Read text into buffer:
      var buffer = new byte[numberOfBytesToRead];
      if (file.Read(buffer, 0, numberOfBytesToRead) < numberOfBytesToRead)
      {
        throw new InvalidCastException(Properties.Resources.TraceElementMissingData);
      }

      unsafe
      {
        fixed (byte* ptrBase = buffer)
        {
          // use only first MmrbText structure
          var ptr = (TraceEngine.MmrbTextStruct*)ptrBase;
          // Only the first text record is decoded. If it claims more bytes than were read, it is
          // marked as overflowing instead of being read past the buffer.
          if (ptr->SizeofStructOccupied > numberOfBytesToRead)
          {
            element.IsTextOverflow = true;
          }
          else
          {
            element.Text = ptr->Value();
            element.IsTextOverflow = ptr->IsOverflow;
          }
        }
      }

      return element;
    }

    /// <summary>
    /// Initialize trace stream for file with null converter.
    /// </summary>
    /// <param name="fileName">Name of the file from which trace data is to be read.</param>
    public FileTraceReader(string fileName)
      : this(
        new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.None),
        converter: null,
        closeInputOnDispose: true)
    {
    }

    /// <summary>
    /// Initialize trace stream for file with converter and specifiable file share mode.
    /// </summary>
    /// <param name="fileName">Name of the file from which trace data is to be read.</param>
    /// <param name="shareMode">The share mode of the underlying <see cref="FileStream"/>.</param>
    /// <param name="converter">Function to convert trace elements.</param>
    public FileTraceReader(string fileName, FileShare shareMode, Func<ITraceElement, ITraceElement> converter)
      : this(
        new FileStream(fileName, FileMode.Open, FileAccess.Read, shareMode),
        converter,
        closeInputOnDispose: true)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="FileTraceReader"/> class.
    /// </summary>
    /// <param name="input">An input stream for reading trace data.</param>
    public FileTraceReader(Stream input)
      : this(input, converter: null, closeInputOnDispose: false)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="FileTraceReader"/> class.
    /// </summary>
    /// <param name="input">An input stream for reading trace data.</param>
    /// <param name="converter">Function to convert trace elements.</param>
    /// <param name="closeInputOnDispose">Flag indicating whether the input stream should be closed when object is disposed.</param>
    internal FileTraceReader(Stream input, Func<ITraceElement, ITraceElement> converter, bool closeInputOnDispose)
    {
      // Both checks come before any field is set, so a rejected stream is left open and untouched.
      if (!input.CanRead)
      {
        throw new ArgumentException(Properties.Resources.InputStreamNotReadable);
      }

      if (!input.CanSeek)
      {
        throw new ArgumentException(Properties.Resources.InputStreamNotSeekable);
      }

      this.file = input;
      this.open = true;
      // This is the first known end. EndOfTrace refreshes it once the position reaches it.
      this.length = this.file.Length;
      this.closeFile = closeInputOnDispose;
      this.converter = converter;
    }

    /// <summary>
    /// Close file trace.
    /// </summary>
    public void Close()
    {
      if (disposed)
      {
        throw new ObjectDisposedException("FileTraceReader");
      }

      // Closing twice throws instead of doing nothing.
      if (!this.open)
        throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.InvalidOperationClosedObject, "Close"));

      if (this.closeFile)
      {
        // Streams passed in by the caller stay open; only streams this class opened itself are
        // closed.
        this.file.Close();
      }

      this.open = false;
    }

    /// <summary>
    /// Read next trace element from file trace
    /// </summary>
    /// <returns>The next trace element.</returns>
    public ITraceElement Read()
    {
      if (disposed)
      {
        throw new ObjectDisposedException("FileTraceReader");
      }

      if (!this.open)
        throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.InvalidOperationClosedObject, "Read"));

      // Returns null at the end instead of throwing. A partly written element still throws in
      // ReadNextTraceElement.
      if (!this.EndOfTrace)
      {
        return this.ReadNextTraceElement();
      }
      
      return null;
    }

    /// <summary>
    /// Reads the next trace element which matches the filter.
    /// </summary>
    /// <param name="filter">
    /// The filter.
    /// </param>
    /// <returns>
    /// The next trace element that passes the filter.
    /// </returns>
    public ITraceElement Read(Predicate<ITraceElement> filter)
    {
      if (disposed)
      {
        throw new ObjectDisposedException("FileTraceReader");
      }

      if (!this.open)
      {
        throw new InvalidOperationException(
          string.Format(
            CultureInfo.CurrentCulture, Properties.Resources.InvalidOperationClosedObject,
            "Read"));
      }

      // A null filter accepts every element.
      filter = filter ?? (e => true);

      TraceElement element;
      bool meetsFilterCriteria;
      bool endOfTrace = this.EndOfTrace;

      if (endOfTrace)
      {
        return null;
      }

      do
      {
        // Read header only
        element = this.ReadNextTraceElementHeader();

        // If desired, read rest of trace element
        meetsFilterCriteria = filter(element);
        if (meetsFilterCriteria)
        {
          element = this.ReadTraceElementText(element);
        }
        else
        {
          // otherwise skip text referenced by element
          this.SkipTraceElementText(element);
        }

        endOfTrace = this.EndOfTrace;
      } while (!endOfTrace && !meetsFilterCriteria);

      // either be there a trace element passing the filter or end of trace has been reached
      return endOfTrace && !meetsFilterCriteria ? null : element;
    }

    /// <summary>
    /// An EOF has been ecountered while reading.
    /// </summary>
    public bool EndOfTrace
    {
      get
      {
        // don't read another trace element if file is closed!!
        if (!this.open)
        {
          return true;
        }

        // refresh the length of the file if the known end has been reached
        if (this.length <= this.file.Position)
        {
          this.length = this.file.Length;
        }

        return this.length <= this.file.Position;
      }
    }

    /// <summary>
    /// Implementation of GetEnumerator() for IEnumerable.
    /// </summary>
    public IEnumerator<ITraceElement> GetEnumerator()
    {
      if (disposed)
      {
        throw new ObjectDisposedException("FileTraceReader");
      }

      if (!this.open)
        throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.InvalidOperationClosedObject, "GetEnumerator"));

      ITraceElement e;
      do
      {
        // Stops at the first null, that is, at the current end of the trace. Elements written
        // later need a new enumeration.
        e = this.Read();
        if (e != null)
        {
          yield return e;
        }
      } while (e != null);
    }

    /// <summary>
    /// Necessary implementation of IEnumerable.GetEnumerator().
    /// </summary>
    IEnumerator IEnumerable.GetEnumerator()
    {
      return this.GetEnumerator();
    }

    /// <summary>
    /// Releases all resources used by this <see cref="FileTraceReader"/>.
    /// </summary>
    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Releases the unmanaged resources used by the <see cref="FileTraceReader"/> and optionally releases the managed resources.
    /// </summary>
    /// <param name="disposing">
    /// <c>true</c> to release both managed and unmanaged resources; <c>false</c> to releases only unmanaged resources.
    /// </param>
    private void Dispose(bool disposing)
    {
      if (this.disposed)
      {
        return;
      }

      // With no finalizer, disposing is always true here; the false path does nothing.
      if (!disposing)
      {
        // Dispose() must be called by either the user code or the garbage collector.
        // If the garbage collector called Dispose() before the this object is collected
        // it can be safely assumed that it has already been properly disposed.
        return;
      }

      // Close throws on an object that is already closed, so it is called only while the reader is
      // open.
      if (this.open)
      {
        this.Close();
      }

      if (this.closeFile)
      {
        this.file.Dispose();
      }

      this.disposed = true;
    }

    /// <summary>
    /// Property that allows user code to get the length of the file being read.
    /// </summary>
    public long Length
    {
      get
      {
        return this.file.Length;
      }
    }

    /// <summary>
    /// Property that allows user code to set a new position in the reader.
    /// User code is responsible for ensuring that the new position points at a
    /// boundary between trace records.
    /// </summary>
    public long Position
    {
      get
      {
        return this.file.Position;
      }

      set
      {
        // Setting the position does not check for a record boundary. A wrong value makes later
        // reads decode bytes that are out of step.
        this.file.Position = value;
      }
    }
  }
}
