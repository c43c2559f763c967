using System;
using System.Collections.Generic;
using Teigha.Runtime;
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
    /// <summary>
    /// Represents a Light object
    /// </summary>
    [Wrapper("OdDbLight")]
    public class Light : Entity
    {
        public static IList<Teigha.DatabaseServices.LightAttenuationType> AttenuationTypes
        {
            get
            {
                // A new list is built on every read, so callers may modify it without affecting
                // later reads.
                List<Teigha.DatabaseServices.LightAttenuationType> lt = new List<Teigha.DatabaseServices.LightAttenuationType>(3);
                lt.Add(Teigha.DatabaseServices.LightAttenuationType.kNone);
                lt.Add(Teigha.DatabaseServices.LightAttenuationType.kInverseLinear);
                lt.Add(Teigha.DatabaseServices.LightAttenuationType.kInverseSquare);

                return lt;
            }
        }
        #region Constructors
        protected internal Light(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
        #endregion
        #region Internal use
        /// <summary>
        /// The cast assumes the wrapped pointer addresses an OdDbLight; it is not verified.
        /// </summary>
        unsafe internal OdDbLight* GetImpObj()
        {
            return (OdDbLight*)UnmanagedObject.ToPointer();
        }
        #endregion
    }
}
