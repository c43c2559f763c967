/*
 * Walks the pairs of a native id mapping iterator and returns each one as an IdPair through the
 * non-generic IEnumerator pattern. A before-first flag tells the native move call whether to start
 * over or to advance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  [Wrapper("OdDbIdMappingIter")]
  internal sealed class IdMappingEnumerator : RXObject, IEnumerator
  {
    bool m_bBeforeFirst = true;
    internal IdMappingEnumerator(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    { }

    unsafe internal OdDbIdMappingIter* GetImpObj()
    {
      return (OdDbIdMappingIter*)UnmanagedObject.ToPointer();
    }

    public unsafe bool MoveNext()
    {
      // Reads the flag before clearing it, so only the first call after construction or Reset asks
      // the native side to start; later calls advance.
      bool start = m_bBeforeFirst;
      m_bBeforeFirst = false;
      return NativeEngine.idMappingMove(GetImpObj(), start);
    }

    public void Reset()
    {
      m_bBeforeFirst = true;
    }

    /// <summary>
    /// Before the first MoveNext, or past the last pair, there is no current pair.
    /// </summary>
    public unsafe object Current
    {
      get
      {
        IntPtr key, value;
        // Throws if MoveNext has not run since construction or Reset, or if the native iterator
        // reports no pair.
        if (m_bBeforeFirst || !NativeEngine.idMappingPair(GetImpObj(), out key, out value))
          throw new InvalidOperationException();
        return new IdPair(new ObjectId(key), new ObjectId(value));
      }
    }
  }
}
