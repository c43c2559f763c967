namespace Teigha.DatabaseServices
{
    using System;

    [Teigha.Runtime.Wrapper("AcDbPoint")]
    public class DBPoint : Entity
    {
        #region Constructors

        protected internal DBPoint(IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
        #endregion

        /// <summary>
        /// Treats the handle as the native point; valid only while the wrapper stays bound.
        /// </summary>
        internal unsafe OdDbPoint* GetImpObj()
        {
            return (OdDbPoint*)this.UnmanagedObject.ToPointer();
        }

        public unsafe double EcsRotation
        {
            // Both values are read and written on the native point directly; nothing is cached
            // here.
            get { return Module1.ply(GetImpObj()); }
            set { Module1.plz(GetImpObj(), value); }
        }

        public unsafe double Thickness
        {
            get { return Module1.plu(GetImpObj()); }
            set { Module1.plv(GetImpObj(), value); }
        }
    }
}
