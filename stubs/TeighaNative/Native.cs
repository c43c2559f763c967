// Stand-in for the native drawing-database engine behind the TD_Mgd wrappers, which is not here.
// It is compiled into TD_Mgd and keeps its objects in native memory (Marshal.AllocHGlobal): the
// native types the wrappers point at, and the NativeEngine functions the wrappers call. A value
// that is set reads back, an array holds its cells, a style copy copies, an id filter is kept. Only
// the types that a wrapper reads have fields; the others are opaque.
using System;
using System.Runtime.InteropServices;
using Teigha.DatabaseServices;

internal struct OdDbAlignedDimension { }
internal struct OdDb3PointAngularDimension { }
internal struct OdDbBackground { }
internal struct OdDbBody { }
internal struct OdDbDataColumn { }
internal struct OdDbDataTable { }
internal struct OdDbDgnDefinition { }
internal struct OdDbDgnUnderlayItem { }
internal struct OdDbDiametricDimension { }
internal struct OdDbFace { }
internal struct OdDbFaceRecord { }
internal struct OdDbGradientBackground { }
internal struct OdDbGraph { }
internal struct OdDbGroundPlaneBackground { }
internal struct OdDbHelix { }
internal struct OdDbImageBackground { }
internal struct OdDbLight { }
internal struct OdDbLinetypeTableRecord { }
internal struct OdDbLongTransWorkSetIterator { }
internal struct OdDbMatchProperties { }
internal struct OdDbMInsertBlock { }
internal struct OdDbPlotSettings { }
internal struct OdDbPolyFaceMeshVertex { }
internal struct OdDbProxyEntity { }
internal struct OdDbProxyObject { }
internal struct OdDbRadialDimensionLarge { }
internal struct OdDbRasterVariables { }
internal struct OdDbRay { }
internal struct OdDbRenderSettings { }
internal struct OdDbRotatedDimension { }
internal struct OdDbSectionSettings { }
internal struct OdDbSkyBackground { }
internal struct OdDbSolid { }
internal struct OdDbSolidBackground { }
internal struct OdDbSortentsTable { }
internal struct OdDbTableContent { }
internal struct OdDbTrace { }
internal struct OdDbUCSTableRecord { }
internal struct OdDbUnderlayDefinition { }
internal struct OdDbUnderlayItem { }
internal struct OdDbViewportTableRecord { }
internal struct OdDbXrecord { }
internal struct OdDbGeometryOverrule { }
internal struct OdDbGripOverrule { }
internal struct OdGeBoundBlock2d { }
internal struct OdGeEntity2d { }
internal struct OdGeEntity3d { }
internal struct OdGePointEnt2d { }
internal struct OdGePointEnt3d { }
internal struct OdGiGradientBackgroundTraits { }
internal struct OdGiGroundPlaneBackgroundTraits { }
internal struct OdGiImageBackgroundTraits { }
internal struct OdGiVisualStyleTraits { }
internal struct OdGiWorldGeometry { }

internal struct OdDbPoint
{
    public double ecsRotation;
    public double thickness;
}

/// <summary>A cell holds one value.</summary>
internal struct OdDbDataCell
{
    public long value;
}

/// <summary>A growable array of owned cells.</summary>
internal unsafe struct DataCellArrayImpl
{
    public int count;
    public int capacity;
    public OdDbDataCell** cells;
}

/// <summary>An array of object ids, as a mesh's vertices or a manager's sections.</summary>
internal unsafe struct OdDbObjectIdArray
{
    public int count;
    public IntPtr* ids;
}

internal struct OdDbPolyFaceMesh
{
    public OdDbObjectIdArray vertices;
}

internal struct OdDbSectionManager
{
    public OdDbObjectIdArray sections;
}

/// <summary>Pairs of ids (key, value) and a position; -1 is before the first pair.</summary>
internal unsafe struct OdDbIdMappingIter
{
    public int count;
    public int position;
    public IntPtr* pairs;
}

internal struct OdDbTable
{
    public int numRows;
}

/// <summary>An overrule keeps the ids its filter lets through.</summary>
internal struct GeometryOverruleImpl
{
    public OdDbObjectIdArray filter;
}

internal struct GripOverruleImpl
{
    public OdDbObjectIdArray filter;
}

internal struct OdGiDisplayStyle
{
    public int displaySettings;
    public double brightness;
    public int shadowType;
}

internal struct OdGiEdgeStyle
{
    public int edgeModel;
    public int edgeStyles;
    public int edgeWidth;
}

internal struct OdGiFaceStyle
{
    public int lightingModel;
    public int faceColorMode;
    public double opacityLevel;
}

internal struct OdGiVisualStyle
{
    /// <summary>Numbered as Teigha.GraphicsInterface.VisualStyleType.</summary>
    public enum Type { Flat, FlatWithEdges, Gouraud, GouraudWithEdges, Custom = 25 }
}

internal struct OdDbVisualStyle
{
    public OdGiDisplayStyle display;
    public OdGiEdgeStyle edge;
    public OdGiFaceStyle face;
    public OdGiVisualStyle.Type type;
}

/// <summary>Knots of a 2d spline and its degree.</summary>
internal unsafe struct OdGeSplineEnt2d
{
    public int degree;
    public int numKnots;
    public double* knots;
}

internal static unsafe class NativeEngine
{
    /// <summary>A zeroed native block; its size is kept just before it, so it can be copied.</summary>
    internal static void* alloc(int size)
    {
        byte* block = (byte*)Marshal.AllocHGlobal(size + 8);
        for (int i = 0; i < size + 8; i++)
            block[i] = 0;
        *(long*)block = size;
        return block + 8;
    }

    internal static T* create<T>() where T : unmanaged
    {
        return (T*)alloc(sizeof(T));
    }

    internal static void free(void* obj)
    {
        Marshal.FreeHGlobal((IntPtr)((byte*)obj - 8));
    }

    /// <summary>A copy of a block made by alloc, of the same size.</summary>
    internal static void* copy(void* obj)
    {
        long size = *(long*)((byte*)obj - 8);
        byte* result = (byte*)alloc((int)size);
        Buffer.MemoryCopy(obj, result, size, size);
        return result;
    }

    // DBPoint
    internal static double pointEcsRotation(OdDbPoint* point) { return point->ecsRotation; }
    internal static void setPointEcsRotation(OdDbPoint* point, double value) { point->ecsRotation = value; }
    internal static double pointThickness(OdDbPoint* point) { return point->thickness; }
    internal static void setPointThickness(OdDbPoint* point, double value) { point->thickness = value; }

    // DBVisualStyle: the getters give the style held inside, the copiers copy one style onto
    // another, the setters copy the given style in.
    internal static OdGiDisplayStyle* visualStyleDisplayStyle(OdDbVisualStyle* style) { return &style->display; }
    internal static void copyDisplayStyle(OdGiDisplayStyle* target, OdGiDisplayStyle* source) { *target = *source; }
    internal static void setVisualStyleDisplayStyle(OdDbVisualStyle* style, OdGiDisplayStyle* value) { style->display = *value; }
    internal static OdGiEdgeStyle* visualStyleEdgeStyle(OdDbVisualStyle* style) { return &style->edge; }
    internal static void copyEdgeStyle(OdGiEdgeStyle* target, OdGiEdgeStyle* source) { *target = *source; }
    internal static void setVisualStyleEdgeStyle(OdDbVisualStyle* style, OdGiEdgeStyle* value) { style->edge = *value; }
    internal static OdGiFaceStyle* visualStyleFaceStyle(OdDbVisualStyle* style) { return &style->face; }
    internal static void copyFaceStyle(OdGiFaceStyle* target, OdGiFaceStyle* source) { *target = *source; }
    internal static void setVisualStyleFaceStyle(OdDbVisualStyle* style, OdGiFaceStyle* value) { style->face = *value; }
    internal static OdGiVisualStyle.Type visualStyleType(OdDbVisualStyle* style) { return style->type; }
    internal static void setVisualStyleType(OdDbVisualStyle* style, OdGiVisualStyle.Type value) { style->type = value; }

    // Id arrays and overrule filters
    internal static void setIds(OdDbObjectIdArray* array, ObjectId[] ids)
    {
        if (array->ids != null)
            free(array->ids);
        array->count = ids == null ? 0 : ids.Length;
        array->ids = (IntPtr*)alloc(array->count * sizeof(IntPtr));
        for (int i = 0; i < array->count; i++)
            array->ids[i] = ids[i].OldIdPtr;
    }

    internal static void setGripOverruleIdFilter(GripOverruleImpl* overrule, ObjectId[] ids) { setIds(&overrule->filter, ids); }
    internal static void setGeometryOverruleIdFilter(GeometryOverruleImpl* overrule, ObjectId[] ids) { setIds(&overrule->filter, ids); }

    // Data cell arrays: the array owns a copy of every cell put in it.
    internal static OdDbDataCell** cellArrayAt(DataCellArrayImpl* array, uint index)
    {
        if (index >= array->count)
            throw new ArgumentOutOfRangeException("index");
        return &array->cells[index];
    }

    internal static void cellArrayInsert(DataCellArrayImpl* array, int index, OdDbDataCell* cell)
    {
        if (index < 0 || index > array->count)
            throw new ArgumentOutOfRangeException("index");
        if (array->count == array->capacity)
        {
            int capacity = array->capacity == 0 ? 4 : array->capacity * 2;
            OdDbDataCell** cells = (OdDbDataCell**)alloc(capacity * sizeof(IntPtr));
            for (int i = 0; i < array->count; i++)
                cells[i] = array->cells[i];
            if (array->cells != null)
                free(array->cells);
            array->cells = cells;
            array->capacity = capacity;
        }
        for (int i = array->count; i > index; i--)
            array->cells[i] = array->cells[i - 1];
        array->cells[index] = (OdDbDataCell*)copy(cell);
        array->count++;
    }

    internal static void cellArrayRemoveAt(DataCellArrayImpl* array, int index)
    {
        if (index < 0 || index >= array->count)
            throw new ArgumentOutOfRangeException("index");
        free(array->cells[index]);
        for (int i = index; i < array->count - 1; i++)
            array->cells[i] = array->cells[i + 1];
        array->count--;
    }

    internal static int cellArrayCount(DataCellArrayImpl* array) { return array->count; }

    internal static bool cellEquals(OdDbDataCell* a, OdDbDataCell* b) { return a->value == b->value; }

    internal static OdDbObjectIdArray* polyFaceMeshVertices(OdDbPolyFaceMesh* mesh) { return &mesh->vertices; }
    internal static OdDbObjectIdArray* sectionManagerSections(OdDbSectionManager* manager) { return &manager->sections; }
    internal static int idArrayCount(OdDbObjectIdArray* array) { return array->count; }
    internal static IntPtr idArrayAt(OdDbObjectIdArray* array, int index)
    {
        if (index < 0 || index >= array->count)
            throw new ArgumentOutOfRangeException("index");
        return array->ids[index];
    }

    internal static int tableNumRows(OdDbTable* table) { return table->numRows; }

    // Id mapping iterators
    /// <summary>Moves to the first pair (start) or the next one; false once past the last.</summary>
    internal static bool idMappingMove(OdDbIdMappingIter* iter, bool start)
    {
        if (start)
            iter->position = 0;
        else if (iter->position < iter->count)
            iter->position++;
        return iter->position < iter->count;
    }

    internal static bool idMappingPair(OdDbIdMappingIter* iter, out IntPtr key, out IntPtr value)
    {
        bool inside = iter->position >= 0 && iter->position < iter->count;
        key = inside ? iter->pairs[2 * iter->position] : IntPtr.Zero;
        value = inside ? iter->pairs[2 * iter->position + 1] : IntPtr.Zero;
        return inside;
    }

    // 2d splines
    /// <summary>
    /// Continuity at a knot is the degree less the knot's multiplicity: the knots equal to it within
    /// the tolerance's EqualPoint.
    /// </summary>
    internal static int splineContinuityAtKnot(OdGeSplineEnt2d* spline, int index, double equalPoint)
    {
        if (index < 0 || index >= spline->numKnots)
            throw new ArgumentOutOfRangeException("index");
        int multiplicity = 0;
        for (int i = 0; i < spline->numKnots; i++)
            if (Math.Abs(spline->knots[i] - spline->knots[index]) <= equalPoint)
                multiplicity++;
        return spline->degree - multiplicity;
    }
}
