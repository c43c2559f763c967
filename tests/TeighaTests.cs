/*
 * Most tests here allocate a native struct with NativeEngine.create, set its fields through the
 * pointer, and wrap it in a managed class by IntPtr and a bool flag. They then check that
 * properties, IList members and enumerators read and write that same native memory. The helpers
 * cell, value and ids build and read the native data cells and id arrays that several tests share.
 * The class is unsafe because the tests dereference the pointers that GetImpObj and
 * UnmanagedObject return.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Teigha.GraphicsInterface;
using Xunit;

public unsafe class TeighaTests
{
    [Fact]
    public void SummaryInfoMergesTheLegacyDictionaryIntoTheTable()
    {
        DatabaseSummaryInfoBuilder builder = new DatabaseSummaryInfoBuilder();
        builder.Title = "T";
        builder.CustomPropertyTable["table"] = "1";
        builder.CustomPropertyTable["legacy"] = "0";
        builder.CustomProperties["legacy"] = "2";
        DatabaseSummaryInfo info = builder.ToDatabaseSummaryInfo();
        builder.Title = "changed";
        IDictionary custom = new DatabaseSummaryInfoBuilder(info).CustomPropertyTable;
        Assert.Equal("1", custom["table"]);
        Assert.Equal("2", custom["legacy"]);
        Assert.Equal("T", new DatabaseSummaryInfoBuilder(info).Title);
        // A second call merges the same entries again.
        Assert.Equal("2", new DatabaseSummaryInfoBuilder(builder.ToDatabaseSummaryInfo()).CustomPropertyTable["legacy"]);
        // The expected order of the attenuation types is fixed: kNone, then kInverseLinear, then
        // kInverseSquare.
        Assert.Equal(new[] { LightAttenuationType.kNone, LightAttenuationType.kInverseLinear, LightAttenuationType.kInverseSquare }, Light.AttenuationTypes);
    }

    /// <summary>
    /// Allocates a native data cell, stores the number in its value field and wraps the cell with
    /// the flag set to true.
    /// </summary>
    static DataCell cell(long value)
    {
        OdDbDataCell* native = NativeEngine.create<OdDbDataCell>();
        native->value = value;
        return new DataCell(new IntPtr(native), true);
    }

    /// <summary>
    /// Reads the number back from the native struct, so assertions compare stored values and not
    /// managed object identity.
    /// </summary>
    static long value(object dataCell)
    {
        return ((DataCell)dataCell).GetImpObj()->value;
    }

    [Fact]
    public void DataCellCollectionIsAnIListOfCopies()
    {
        // The (IntPtr, bool) constructor is not public, so reflection is used to wrap a freshly
        // allocated native cell array.
        DataCellCollection cells = (DataCellCollection)typeof(DataCellCollection).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(IntPtr), typeof(bool) }, null)
            .Invoke(new object[] { new IntPtr(NativeEngine.create<DataCellArrayImpl>()), true });
        IList list = cells;
        // Add returns the new index, so values 10 to 50 land at indexes 0 to 4.
        for (long i = 1; i <= 5; i++)
            Assert.Equal((int)i - 1, list.Add(cell(i * 10)));
        // Inserting at the front shifts the others: 5, 10, 20, 30, 40, 50, with Count 6.
        list.Insert(0, cell(5));
        Assert.Equal(6, list.Count);
        Assert.Equal(5, value(list[0]));
        // A new cell holding 30 is found at index 3, so lookups match cells by their stored value.
        Assert.Equal(3, list.IndexOf(cell(30)));
        Assert.True(list.Contains(cell(50)));
        // Removing 50 and then index 0 (the 5) leaves 10, 20, 30, 40.
        list.Remove(cell(50));
        list.RemoveAt(0);
        Assert.Equal(new long[] { 10, 20, 30, 40 }, list.Cast<DataCell>().Select(c => value(c)));
        list[1] = cell(21);
        Assert.Equal(21, value(list[1]));
        // Adding a non-cell fails the cast, and index 4 is out of range once Count is 4.
        Assert.Throws<InvalidCastException>(() => list.Add("not a cell"));
        Assert.Throws<ArgumentOutOfRangeException>(() => list[4]);
        DataCell[] copy = new DataCell[5];
        // Copying at offset 1 fills slots 1 to 4 with 10, 21, 30, 40 and leaves slot 0 null.
        cells.CopyTo(copy, 1);
        Assert.Null(copy[0]);
        Assert.Equal(40, value(copy[4]));

        IEnumerator e = cells.GetEnumerator();
        Assert.Throws<InvalidOperationException>(() => e.Current);
        Assert.True(e.MoveNext());
        Assert.Equal(10, value(e.Current));
        // Count is read on every step: a shrinking collection ends the walk early.
        list.RemoveAt(3);
        list.RemoveAt(2);
        // Count is now 2 and the walk stands at index 0, so one more step reaches index 1 and the
        // next step passes the end.
        Assert.True(e.MoveNext());
        Assert.False(e.MoveNext());
        Assert.Throws<InvalidOperationException>(() => e.Current);
        // Reset goes back to before the first item, so MoveNext succeeds again.
        e.Reset();
        Assert.True(e.MoveNext());
        list.Clear();
        Assert.Equal(0, list.Count);
    }

    [Fact]
    public void RowsAndHyperLinksEnumerateWithinBounds()
    {
        // Rows.Count comes straight from the native numRows field, so with 2 rows the indexes are
        // 0 and 1, and index 2 throws.
        OdDbTable* native = NativeEngine.create<OdDbTable>();
        native->numRows = 2;
        Table table = new Table(new IntPtr(native), true);
        Assert.Equal(2, table.Rows.Count);
        Assert.Equal(new[] { 0, 1 }, table.Rows.Select(r => r.Index));
        Assert.Throws<ArgumentOutOfRangeException>(() => table.Rows[2]);
        IEnumerator<Row> rows = table.Rows.GetEnumerator();
        // Before MoveNext, the row enumerator throws ArgumentOutOfRangeException, while the
        // hyperlink enumerator below throws InvalidOperationException.
        Assert.Throws<ArgumentOutOfRangeException>(() => rows.Current);

        HyperLinkCollection links = new HyperLinkCollection();
        links.Add(new HyperLink { Name = "a" });
        IEnumerator e = links.GetEnumerator();
        Assert.Throws<InvalidOperationException>(() => e.Current);
        Assert.True(e.MoveNext());
        Assert.Equal("a", ((HyperLink)e.Current).Name);
        Assert.False(e.MoveNext());
        Assert.Throws<InvalidOperationException>(() => e.Current);
    }

    /// <summary>
    /// Each long becomes an ObjectId with that number as its pointer, so the tests can compare ids
    /// through OldIdPtr.
    /// </summary>
    static OdDbObjectIdArray ids(params long[] values)
    {
        OdDbObjectIdArray array = new OdDbObjectIdArray();
        NativeEngine.setIds(&array, values.Select(v => new ObjectId(new IntPtr(v))).ToArray());
        return array;
    }

    [Fact]
    public void IdEnumerationsWalkTheNativeArrays()
    {
        OdDbIdMappingIter* iter = NativeEngine.create<OdDbIdMappingIter>();
        // The pairs are stored flat as key, value, key, value: with count 2 they read as (1, 101)
        // and (2, 102).
        OdDbObjectIdArray pairs = ids(1, 101, 2, 102);
        iter->count = 2;
        // The iterator points into the id storage of pairs, so pairs must stay alive while the
        // iterator is in use.
        iter->pairs = pairs.ids;
        IEnumerator mapping = new IdMappingEnumerator(new IntPtr(iter), true);
        Assert.Throws<InvalidOperationException>(() => mapping.Current);
        Assert.True(mapping.MoveNext());
        Assert.Equal(new IntPtr(101), ((IdPair)mapping.Current).Value.OldIdPtr);
        Assert.True(mapping.MoveNext());
        Assert.Equal(new IntPtr(2), ((IdPair)mapping.Current).Key.OldIdPtr);
        Assert.False(mapping.MoveNext());
        Assert.Throws<InvalidOperationException>(() => mapping.Current);
        // Reset starts again at the first pair, whose key is 1.
        mapping.Reset();
        Assert.True(mapping.MoveNext());
        Assert.Equal(new IntPtr(1), ((IdPair)mapping.Current).Key.OldIdPtr);

        OdDbPolyFaceMesh* mesh = NativeEngine.create<OdDbPolyFaceMesh>();
        mesh->vertices = ids(7, 8);
        // The mesh enumerates its vertex ids in order (7, 8), and the section manager enumerates
        // its section ids (9).
        Assert.Equal(new[] { new IntPtr(7), new IntPtr(8) }, new PolyFaceMesh(new IntPtr(mesh), true).Cast<ObjectId>().Select(i => i.OldIdPtr));
        OdDbSectionManager* manager = NativeEngine.create<OdDbSectionManager>();
        manager->sections = ids(9);
        Assert.Equal(new[] { new IntPtr(9) }, new SectionManager(new IntPtr(manager), true).Cast<ObjectId>().Select(i => i.OldIdPtr));
    }

    [Fact]
    public void PointAndVisualStyleRoundTripThroughTheEngine()
    {
        DBPoint point = new DBPoint(new IntPtr(NativeEngine.create<OdDbPoint>()), true);
        point.EcsRotation = 1.5;
        point.Thickness = 2.5;
        Assert.Equal(1.5, point.EcsRotation);
        Assert.Equal(2.5, point.Thickness);

        DBVisualStyle visualStyle = DBVisualStyle.Create(new IntPtr(NativeEngine.create<OdDbVisualStyle>()), true);
        DisplayStyle display = new DisplayStyle();
        // Brightness is set to 0.75 before the assignment and to 0 after it, yet 0.75 is read
        // back, so the setter keeps its own value.
        display.GetImpObj()->brightness = 0.75;
        visualStyle.DisplayStyle = display;
        display.GetImpObj()->brightness = 0;
        DisplayStyle read = visualStyle.DisplayStyle;
        Assert.Equal(0.75, read.GetImpObj()->brightness);
        // The getter gives a copy: changing it leaves the visual style alone.
        read.GetImpObj()->brightness = 0.1;
        Assert.Equal(0.75, visualStyle.DisplayStyle.GetImpObj()->brightness);

        EdgeStyle edge = new EdgeStyle();
        edge.GetImpObj()->edgeWidth = 3;
        visualStyle.EdgeStyle = edge;
        Assert.Equal(3, visualStyle.EdgeStyle.GetImpObj()->edgeWidth);
        FaceStyle face = new FaceStyle();
        face.GetImpObj()->opacityLevel = 0.5;
        visualStyle.FaceStyle = face;
        Assert.Equal(0.5, visualStyle.FaceStyle.GetImpObj()->opacityLevel);
        visualStyle.Type = VisualStyleType.Gouraud;
        Assert.Equal(VisualStyleType.Gouraud, visualStyle.Type);
    }

    class TestGripOverrule : GripOverrule
    {
        public TestGripOverrule() : base(new IntPtr(NativeEngine.create<GripOverruleImpl>()), true) { }
    }

    class TestGeometryOverrule : GeometryOverrule
    {
        public TestGeometryOverrule() : base(new IntPtr(NativeEngine.create<GeometryOverruleImpl>()), true) { }
    }

    [Fact]
    public void OverrulesKeepTheirIdFilter()
    {
        TestGripOverrule grip = new TestGripOverrule();
        grip.SetIdFilter(new[] { new ObjectId(new IntPtr(4)), new ObjectId(new IntPtr(5)) });
        OdDbObjectIdArray* filter = &((GripOverruleImpl*)grip.UnmanagedObject)->filter;
        Assert.Equal(2, NativeEngine.idArrayCount(filter));
        Assert.Equal(new IntPtr(5), NativeEngine.idArrayAt(filter, 1));

        TestGeometryOverrule geometry = new TestGeometryOverrule();
        geometry.SetIdFilter(new[] { new ObjectId(new IntPtr(6)) });
        // The second call with an empty array leaves the count at 0, so each call replaces the
        // filter instead of adding to it.
        geometry.SetIdFilter(new ObjectId[0]);
        Assert.Equal(0, NativeEngine.idArrayCount(&((GeometryOverruleImpl*)geometry.UnmanagedObject)->filter));
    }

    [Fact]
    public void DataLinkManagerThrowsNotImplementedYet()
    {
        // The test wraps a zero pointer with the flag false and expects NotImplementedYet from
        // both DataLinkCount and GetDataLink.
        DataLinkManager manager = new DataLinkManager(IntPtr.Zero, false);
        Teigha.Runtime.Exception e = Assert.Throws<Teigha.Runtime.Exception>(() => manager.DataLinkCount);
        Assert.Equal(Teigha.Runtime.ErrorStatus.NotImplementedYet, e.ErrorStatus);
        Assert.Throws<Teigha.Runtime.Exception>(() => manager.GetDataLink("x"));
    }

    class TestSpline : SplineEntity2d
    {
        /// <summary>
        /// Lets the test wrap a native spline through the base class constructor.
        /// </summary>
        public TestSpline(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    [Fact]
    public void SplineContinuityAndClone()
    {
        OdGeSplineEnt2d* native = NativeEngine.create<OdGeSplineEnt2d>();
        native->degree = 3;
        native->numKnots = 6;
        native->knots = (double*)NativeEngine.alloc(6 * sizeof(double));
        // The expected results fit degree minus knot multiplicity. At index 2, 1 and 1+1e-11 count
        // as one double knot under the default tolerance, giving 3-2=1. A tolerance of 1e-12
        // separates them, giving 3-1=2. Index 4 (knot 2) is single, giving 2.
        double[] knots = { 0, 0, 1, 1 + 1e-11, 2, 3 };
        for (int i = 0; i < 6; i++)
            native->knots[i] = knots[i];
        TestSpline spline = new TestSpline(new IntPtr(native), true);
        Assert.Equal(1, spline.GetContinuityAtKnot(2));
        Assert.Equal(2, spline.GetContinuityAtKnot(2, new Tolerance(0, 1e-12)));
        Assert.Equal(2, spline.GetContinuityAtKnot(4));
        Assert.Throws<ArgumentOutOfRangeException>(() => spline.GetContinuityAtKnot(6));

        TestSpline clone = (TestSpline)spline.Clone();
        Assert.NotEqual(spline.UnmanagedObject, clone.UnmanagedObject);
        // After the clone, the original's degree is set to 5, yet the clone still gives 1 and not
        // 5-2=3, so the clone owns its own native spline.
        native->degree = 5;
        Assert.Equal(1, clone.GetContinuityAtKnot(2));
    }
}
