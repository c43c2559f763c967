/*
 * Exposes the data-link manager API over a native object, but every method and property throws
 * Teigha.Runtime.Exception with ErrorStatus.NotImplementedYet, so none returns a value or changes
 * state.
 */
namespace Teigha.DatabaseServices
{
    using System;

    [Teigha.Runtime.Wrapper("AcDbDataLinkManager")]
    public sealed class DataLinkManager : Teigha.Runtime.RXObject
    {
        #region Constructors

        /// <summary>
        /// Internal constructor: only library code creates this wrapper, passing the native pointer
        /// and ownership flag to RXObject.
        /// </summary>
        internal DataLinkManager(IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
        #endregion

        /// <summary>
        /// Throws before looking at dataLink, so even a null argument gives this same exception
        /// rather than an argument error.
        /// </summary>
        public ObjectId AddDataLink(DataLink dataLink)
        {
            throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet, "Unsupported class!");
        }

        public ObjectId GetDataLink(string name)
        {
            throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet, "Unsupported class!");
        }

        public ObjectIdCollection GetDataLink()
        {
            throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet, "Unsupported class!");
        }

        public ObjectId RemoveDataLink(string name)
        {
            throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet, "Unsupported class!");
        }

        public void RemoveDataLink(ObjectId idDataLink)
        {
            throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet, "Unsupported class!");
        }

        /// <summary>
        /// Both Update overloads throw the same exception, whatever the direction and option.
        /// </summary>
        public void Update(ObjectIdCollection dataIds, UpdateDirection direction, UpdateOption option)
        {
            throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet, "Unsupported class!");
        }

        public void Update(UpdateDirection direction, UpdateOption option)
        {
            throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet, "Unsupported class!");
        }

        /// <summary>
        /// Even reading the count throws, so a caller cannot test for zero links instead of
        /// catching.
        /// </summary>
        public int DataLinkCount
        {
            get
            {
                throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet, "Unsupported class!");
            }
        }
    }
}
