namespace Teigha.Runtime
{
    using System;

    /// <summary>
    /// Names the native class that a managed type wraps.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum, Inherited = false)]
    public sealed class WrapperAttribute : Attribute
    {
        private string m_className;

        public WrapperAttribute(string className)
        {
            m_className = className;
        }

        public string ClassName
        {
            get { return m_className; }
        }
    }

    /// <summary>
    /// Holds a pointer to a native object. Dispose frees it only when this wrapper owns it
    /// (autoDelete); nothing is freed from a finalizer, since other wrappers may share the object.
    /// </summary>
    public abstract class DisposableWrapper : IDisposable
    {
        private IntPtr m_imp;
        private bool m_autoDelete;

        protected DisposableWrapper(IntPtr unmanagedPointer, bool autoDelete)
        {
            m_imp = unmanagedPointer;
            m_autoDelete = autoDelete;
        }

        public IntPtr UnmanagedObject
        {
            get { return m_imp; }
        }

        public unsafe void Dispose()
        {
            if (m_imp != IntPtr.Zero && m_autoDelete)
                NativeEngine.free(m_imp.ToPointer());
            m_imp = IntPtr.Zero;
        }
    }

    public abstract class RXObject : DisposableWrapper
    {
        protected internal RXObject(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
    }

    public abstract class Overrule : RXObject
    {
        protected internal Overrule(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// Limits the overrule to the objects with these ids.
        /// </summary>
        public abstract void SetIdFilter(Teigha.DatabaseServices.ObjectId[] ids);
    }

    public enum ErrorStatus
    {
        OK = 0,
        NotImplementedYet = 5
    }

    public class Exception : System.Exception
    {
        private ErrorStatus m_errorStatus;

        public Exception(ErrorStatus errorStatus, string message)
            : base(message)
        {
            m_errorStatus = errorStatus;
        }

        public ErrorStatus ErrorStatus
        {
            get { return m_errorStatus; }
        }
    }

    [Flags]
    public enum CommandFlags
    {
        Modal = 0,
        Transparent = 1
    }

    public class DynamicLinkerEventArgs : EventArgs
    {
    }
}

namespace Teigha.GraphicsSystem
{
    using System;

    public class ModuleEventArgs : EventArgs
    {
    }

    public class ViewEventArgs : EventArgs
    {
    }
}

namespace Teigha.ComponentModel
{
    /// <summary>
    /// Describes the wrapper type T to designers; it adds nothing to the default description.
    /// </summary>
    public class TypeDescriptionProvider<T> : System.ComponentModel.TypeDescriptionProvider
    {
    }
}
