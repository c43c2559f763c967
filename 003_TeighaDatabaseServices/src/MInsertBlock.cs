namespace Teigha.DatabaseServices
{
    using System;

    [System.ComponentModel.TypeDescriptionProvider("Teigha.ComponentModel.TypeDescriptionProvider`1[[Teigha.DatabaseServices.MInsertBlock, TD_Mgd]], TD_Mgd")]
    [Teigha.Runtime.Wrapper("AcDbMInsertBlock")]
    public class MInsertBlock : BlockReference
    {
        /// <summary>
        /// Treats the handle as the native multiple-insert block; valid only while bound.
        /// </summary>
        internal unsafe OdDbMInsertBlock* GetImpObj()
        {
            return (OdDbMInsertBlock*)this.UnmanagedObject.ToPointer();
        }

        #region Constructors

        /// <summary>
        /// Binds to an existing native block reference; autoDelete decides whether disposing frees
        /// it.
        /// </summary>
        protected internal MInsertBlock(IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
        #endregion
    }
}
