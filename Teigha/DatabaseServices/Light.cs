/*
 * Wraps a native light entity as an Entity subclass and exposes the fixed set of light attenuation
 * types.
 */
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
        public static IList<LightAttenuationType> AttenuationTypes
        {
            get
            {
                // Builds a new list on every read, so a caller that changes it does not affect
                // later reads. The list always holds these three values in this order.
                List<LightAttenuationType> lt = new List<LightAttenuationType>(3);
                lt.Add(LightAttenuationType.kNone);
                lt.Add(LightAttenuationType.kInverseLinear);
                lt.Add(LightAttenuationType.kInverseSquare);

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
        unsafe internal OdDbLight* GetImpObj()
        {
            // Casts the held handle without any type check.
            return (OdDbLight*)UnmanagedObject.ToPointer();
        }
        #endregion
    }
}
