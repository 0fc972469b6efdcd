using System;
using System.Runtime.Serialization;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.UndoRedoModel
{
   [Serializable()]
   public sealed class UndoRedoException : FrameworkException
	{
      public UndoRedoException() { }

      public UndoRedoException([NotNull] String message)
         : base(message)
      { }

      public UndoRedoException([NotNull] String message, [NotNull] Exception innerException)
         : base(message, innerException)
      { }

      /// <summary>
      /// Deserialization constructor, used when the exception crosses a process boundary; private
      /// suffices since the class is sealed.
      /// </summary>
      private UndoRedoException([NotNull] SerializationInfo info, StreamingContext context)
         : base(info, context)
      { }
	}
}
