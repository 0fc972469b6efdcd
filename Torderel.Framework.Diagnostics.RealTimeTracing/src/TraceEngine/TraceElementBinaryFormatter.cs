using System;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.TraceEngine
{
    /// <summary>
    /// Turns a trace element into its record in the trace file format: the 48-byte element
    /// followed by its text slots.
    /// </summary>
    internal static class TraceElementBinaryFormatter
    {
        /// <summary>
        /// The text slots are counted from Text; an element without text keeps its own count and
        /// gets that many empty slots, so the record stays as long as the one it was read from.
        /// Value2 and Value3 (or the parent id) come from the raw Value2Value3, the four values
        /// from the Guid when the state says so.
        /// </summary>
        internal static unsafe byte[] GetBytes(ITraceElement element)
        {
            if (element == null)
                throw new ArgumentNullException("element");

            string text = element.Text;
            int numText = text != null
                ? MmrbStruct.GetNumberOfTextElements(text)
                : Math.Max(0, Math.Min((int)element.NumberOfTextElements, MmrbStruct.MAX_NUM_TEXT_ELEMS_PER_TRACE_ITEM));

            var buffer = new byte[(numText + 1) * TraceElemStruct.SIZEOF];
            fixed (byte* p = buffer)
            {
                var data = (TraceElemStruct*)p;
                data->position = element.Position;
                data->numTextElems = (short)numText;
                data->userId = element.UserId;
                data->tickCount = element.TickCount;
                data->operation = element.OperationValue;
                data->state = element.StateValue;
                data->beginPosition = element.BeginPosition;
                data->objectId = element.ObjectIdValue;
                if (element.State.ValuesAreGuid)
                {
                    data->guid = element.Guid;
                }
                else
                {
                    data->value0 = element.Value0;
                    data->value1 = element.Value1;
                    data->value23 = element.Value2Value3;
                }

                if (numText > 0)
                    MmrbTextStruct.Set((MmrbTextStruct*)(data + 1), text, numText * TraceElemStruct.SIZEOF);
            }

            return buffer;
        }
    }
}
