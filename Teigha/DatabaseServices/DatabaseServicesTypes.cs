/*
 * Declares the managed wrapper types for drawing-database objects, mostly thin classes that pass a
 * native pointer and an ownership flag down through RXObject to DisposableWrapper, which frees the
 * native object on Dispose only when that flag is true. ObjectId carries a raw native id, and
 * ListOf turns a native id array into a list of ObjectId by asking NativeEngine for the count and
 * for each element. Table reads its native object back through GetImpObj. DatabaseSummaryInfo only
 * holds fields, which DatabaseSummaryInfoBuilder fills and reads.
 */
namespace Teigha.DatabaseServices
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Teigha.Runtime;

    public abstract class DBObject : RXObject
    {
        /// <summary>
        /// The pointer and the autoDelete flag go unchanged to DisposableWrapper, so a wrapper made
        /// with autoDelete false never frees the native object, and its Dispose only clears the
        /// pointer.
        /// </summary>
        protected internal DBObject(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    public abstract class Entity : DBObject
    {
        protected internal Entity(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    public abstract class Curve : Entity
    {
        protected internal Curve(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    public class Spline : Curve
    {
        protected internal Spline(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    public abstract class Dimension : Entity
    {
        protected internal Dimension(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    public class BlockReference : Entity
    {
        protected internal BlockReference(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    public abstract class Vertex : Entity
    {
        protected internal Vertex(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    public class PolygonMeshVertex : Vertex
    {
        protected internal PolygonMeshVertex(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    public abstract class SymbolTable : DBObject
    {
        protected internal SymbolTable(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    public abstract class SymbolTableRecord : DBObject
    {
        protected internal SymbolTableRecord(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    public abstract class AbstractViewTableRecord : SymbolTableRecord
    {
        protected internal AbstractViewTableRecord(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    public abstract class UnderlayReference : Entity
    {
        protected internal UnderlayReference(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    public abstract class LinkedData : DBObject
    {
        protected internal LinkedData(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    public abstract class FormattedTableData : LinkedData
    {
        protected internal FormattedTableData(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    public abstract class Graph : RXObject
    {
        protected internal Graph(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    public sealed class DataLink : DBObject
    {
        internal DataLink(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    /// <summary>
    /// Numbering starts at 1 and no member is 0, so default(UpdateDirection) is not a named value.
    /// </summary>
    public enum UpdateDirection
    {
        SourceToData = 1,
        DataToSource = 2
    }

    /// <summary>
    /// The only member is None = 0, so a combined value other than 0 has no name here.
    /// </summary>
    [Flags]
    public enum UpdateOption
    {
        None = 0
    }

    public enum LightAttenuationType
    {
        kNone = 0,
        kInverseLinear = 1,
        kInverseSquare = 2
    }

    public class GripData
    {
    }

    /// <summary>
    /// Identifies a database object by its native id.
    /// </summary>
    public struct ObjectId
    {
        /// <summary>
        /// A default ObjectId holds IntPtr.Zero.
        /// </summary>
        private IntPtr m_id;

        public ObjectId(IntPtr id)
        {
            m_id = id;
        }

        /// <summary>
        /// Returns the stored pointer exactly as it was given to the constructor.
        /// </summary>
        public IntPtr OldIdPtr
        {
            get { return m_id; }
        }

        /// <summary>The ids a native id array holds, read when this is called.</summary>
        internal static unsafe List<ObjectId> ListOf(OdDbObjectIdArray* ids)
        {
            // A new list on each call, so changing it never changes the native array.
            List<ObjectId> list = new List<ObjectId>();
            // The count is asked for again on each pass. For an array holding three ids, the list
            // gets three ObjectIds in the array's order, at indexes 0, 1 and 2.
            for (int i = 0; i < NativeEngine.idArrayCount(ids); i++)
                list.Add(new ObjectId(NativeEngine.idArrayAt(ids, i)));
            return list;
        }
    }

    /// <summary>
    /// Key and Value are set only in the constructor; a default IdPair holds two default ObjectIds.
    /// </summary>
    public struct IdPair
    {
        private ObjectId m_key;
        private ObjectId m_value;

        public IdPair(ObjectId key, ObjectId value)
        {
            m_key = key;
            m_value = value;
        }

        public ObjectId Key { get { return m_key; } }
        public ObjectId Value { get { return m_value; } }
    }

    /// <summary>
    /// Adds nothing to List&lt;ObjectId&gt;, so duplicates and default ids are accepted and order
    /// is insertion order.
    /// </summary>
    public class ObjectIdCollection : List<ObjectId>
    {
    }

    public struct Extents3d
    {
    }

    /// <summary>
    /// Summary info of a drawing; DatabaseSummaryInfoBuilder reads and writes its fields.
    /// </summary>
    public struct DatabaseSummaryInfo
    {
        /// <summary>
        /// A default DatabaseSummaryInfo has every field null, m_custom included, so a reader must
        /// allow for a missing dictionary.
        /// </summary>
        internal string m_author;
        internal string m_comments;
        internal string m_hyperlinkBase;
        internal string m_keywords;
        internal string m_lastSavedBy;
        internal string m_revisionNumber;
        internal string m_subject;
        internal string m_title;
        internal Dictionary<string, string> m_custom;
    }

    public sealed class HyperLink
    {
        public string Name { get; set; }
    }

    public sealed class HyperLinkCollection : IEnumerable
    {
        /// <summary>
        /// Count and the indexer read this list directly; an index outside 0 to Count-1 throws
        /// ArgumentOutOfRangeException from List.
        /// </summary>
        private List<HyperLink> m_items = new List<HyperLink>();

        public int Count
        {
            get { return m_items.Count; }
        }

        public HyperLink this[int index]
        {
            get { return m_items[index]; }
        }

        public void Add(HyperLink value)
        {
            // No checks are made, so null and repeated links are both stored.
            m_items.Add(value);
        }

        public IEnumerator GetEnumerator()
        {
            return new HyperLinkEnumerator(this);
        }
    }

    [Wrapper("AcDbTable")]
    public class Table : BlockReference
    {
        protected internal Table(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }

        internal unsafe OdDbTable* GetImpObj()
        {
            // Reinterprets the held pointer; after Dispose it is IntPtr.Zero, so this gives a null
            // pointer.
            return (OdDbTable*)UnmanagedObject.ToPointer();
        }

        public RowsCollection Rows
        {
            // A new RowsCollection is built on each read, bound to this table.
            get { return new RowsCollection(this); }
        }
    }

    public sealed class Row
    {
        private Table m_table;
        private int m_index;

        /// <summary>
        /// The index is stored without a range check against the table's rows.
        /// </summary>
        internal Row(Table table, int index)
        {
            m_table = table;
            m_index = index;
        }

        public int Index
        {
            get { return m_index; }
        }
    }

    /// <summary>
    /// These event argument classes carry no data beyond EventArgs.
    /// </summary>
    public class BeginInsertEventArgs : EventArgs { }
    public class BeginWblockBlockEventArgs : EventArgs { }
    public class BeginWblockEntireDatabaseEventArgs : EventArgs { }
    public class BeginWblockObjectsEventArgs : EventArgs { }
    public class BeginWblockSelectedObjectsEventArgs : EventArgs { }
    public class BlockInsertionPointsEventArgs : EventArgs { }
    public class DatabaseIOEventArgs : EventArgs { }
}
