using System;
using System.ComponentModel;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
    /// <summary>
    /// A block reference subclass, so every BlockReference member also applies here.
    /// </summary>
    [Wrapper("AcDbMInsertBlock")]
    [TypeDescriptionProvider(typeof(Teigha.ComponentModel.TypeDescriptionProvider<MInsertBlock>))]
    public class MInsertBlock : BlockReference
    {
        /// <summary>
        /// Hides no base member and returns the same handle typed as the native multi-insert block.
        /// Treats the handle as the native multiple-insert block; valid only while bound.
        /// </summary>
        internal unsafe OdDbMInsertBlock* GetImpObj()
        {
            return (OdDbMInsertBlock*)UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Binds to an existing native block reference; autoDelete decides whether disposing frees
        /// it.
        /// </summary>
        protected internal MInsertBlock(IntPtr unmanagedObjPtr, bool autoDelete)
          : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
