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
        /// </summary>
        internal unsafe OdDbMInsertBlock* GetImpObj()
        {
            return (OdDbMInsertBlock*)UnmanagedObject.ToPointer();
        }

        protected internal MInsertBlock(IntPtr unmanagedObjPtr, bool autoDelete)
          : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
