namespace Teigha.DatabaseServices
{
    using System;

    [Teigha.Runtime.Wrapper("AcDbGradientBackground")]
    public class GradientBackground : Background
    {
        /// <summary>
        /// Treats the handle as the native gradient background; valid only while the wrapper is
        /// bound.
        /// </summary>
        internal unsafe OdDbGradientBackground* GetImpObj()
        {
            return (OdDbGradientBackground*)this.UnmanagedObject.ToPointer();
        }

        #region Constructors

        /// <summary>
        /// Binds to an existing native background; autoDelete controls ownership.
        /// </summary>
        protected internal GradientBackground(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
        #endregion
    }
}
