/*
 * Enumerations with fixed numeric values, event-handler delegate signatures, and opaque internal
 * structs of fixed byte size, spread across several namespaces. None of these types has behaviour.
 * The enum numbers are the contract, so every value must stay as written. Members marked [Flags],
 * and some unmarked ones, are single bits meant to be combined with | and tested with &. The
 * structs declare one private field but use StructLayout Size to reserve a whole block of bytes.
 * Their managed size therefore matches that number, whatever the field covers.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Colors
{
[Teigha.Runtime.Wrapper("OdCmEntityColor::ColorMethod")]
public enum ColorMethod
{
  /// <summary>
  /// The values run consecutively from 192 to 200 rather than from 0. A default-initialized
  /// ColorMethod field holds 0, which matches no member.
  /// </summary>
  ByLayer = 192,
  ByBlock = 193,
  ByColor = 194,
  ByAci = 195,
  ByPen = 196,
  Foreground = 197,
  LayerOff = 198,
  LayerFrozen = 199,
  None = 200
}
[Teigha.Runtime.Wrapper("OdCmTransparency::transparencyMethod")]
public enum TransparencyMethod
{
  ByLayer = 0,
  ByBlock = 1,
  ByAlpha = 2,
  /// <summary>
  /// ErrorValue is a real member with value 3. Code that switches over TransparencyMethod needs a
  /// branch for it, not just for the three valid methods.
  /// </summary>
  ErrorValue = 3
}
} // Teigha.Colors

namespace Teigha.DatabaseServices
{
[Teigha.Runtime.Wrapper("OdDbMLeaderStyle::SegmentAngleType")]
public enum AngleConstraint
{
  DegreesAny = 0,
  Degrees015 = 1,
  Degrees030 = 2,
  Degrees045 = 3,
  Degrees060 = 4,
  /// <summary>
  /// The numbering has gaps: 5 and 7 through 11 are unused, and the next member jumps to 12.
  /// Enum.IsDefined(typeof(AngleConstraint), 5) returns false, so the values cannot be treated as a
  /// contiguous index.
  /// </summary>
  Degrees090 = 6,
  DegreesHorz = 12
}
[Teigha.Runtime.Wrapper("OdDbLeader::AnnoType")]
public enum AnnotationType
{
  MText = 0,
  FeatureControlFrame = 1,
  BlockRef = 2,
  NoAnnotation = 3
}
public enum AnnotativeStates
{
  /// <summary>
  /// True is 0, so default(AnnotativeStates) and any zero-filled field read as True, not as
  /// NotApplicable.
  /// </summary>
  True = 0,
  False = 1,
  NotApplicable = 2
}
[Flags]
public enum ApplicationLoadReasons
{
  OnProxyDetection = 1,
  OnAutoCADStartup = 2,
  OnCommandInvocation = 4,
  OnLoadRequest = 8,
  LoadDisabled = 16,
  TransparentlyLoadable = 32
}
public enum AttachmentPoint
{
  /// <summary>
  /// Numbering starts at 1, so default(AttachmentPoint) is undefined. Values 1 to 9 share their
  /// numbers and names with CellAlignment, while 10 to 24 exist only here.
  /// </summary>
  TopLeft = 1,
  TopCenter = 2,
  TopRight = 3,
  MiddleLeft = 4,
  MiddleCenter = 5,
  MiddleRight = 6,
  BottomLeft = 7,
  BottomCenter = 8,
  BottomRight = 9,
  BaseLeft = 10,
  BaseCenter = 11,
  BaseRight = 12,
  BaseAlign = 13,
  BottomAlign = 14,
  MiddleAlign = 15,
  TopAlign = 16,
  BaseFit = 17,
  BottomFit = 18,
  MiddleFit = 19,
  TopFit = 20,
  BaseMid = 21,
  BottomMid = 22,
  MiddleMid = 23,
  TopMid = 24
}
[Teigha.Runtime.Wrapper("OdDbAuditInfo::AuditPass")]
public enum AuditPass
{
  /// <summary>
  /// Passes are numbered 1 and 2, so a zero value is not a valid pass.
  /// </summary>
  Pass1 = 1,
  Pass2 = 2
}
/// <summary>
/// Each delegate pairs an object sender with one specific event-args type. A handler must match
/// that exact signature to subscribe.
/// </summary>
public delegate void BeginInsertEventHandler(object sender, BeginInsertEventArgs e);
public delegate void BeginWblockBlockEventHandler(object sender, BeginWblockBlockEventArgs e);
public delegate void BeginWblockEntireDatabaseEventHandler(object sender, BeginWblockEntireDatabaseEventArgs e);
public delegate void BeginWblockObjectsEventHandler(object sender, BeginWblockObjectsEventArgs e);
public delegate void BeginWblockSelectedObjectsEventHandler(object sender, BeginWblockSelectedObjectsEventArgs e);
[Teigha.Runtime.Wrapper("OdDbMLeaderStyle::BlockConnectionType")]
public enum BlockConnectionType
{
  ConnectExtents = 0,
  ConnectBase = 1
}
public delegate void BlockInsertionPointsEventHandler(object sender, BlockInsertionPointsEventArgs e);
[Teigha.Runtime.Wrapper("OdDbBlockTableRecord::BlockScaling")]
public enum BlockScaling
{
  Any = 0,
  Uniform = 1
}
public enum BooleanOperationType
{
  BoolUnite = 0,
  BoolIntersect = 1,
  BoolSubtract = 2
}
/// <summary>
/// Size = 24 makes Marshal.SizeOf report 24 bytes even though the only field spans 8. The remaining
/// 16 bytes are padding with no managed name. Because the field is Int64, the struct aligns on 8
/// bytes wherever it is embedded.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct CDatabaseReactorImpl
{
  private Int64 data;
}
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct CUnMgdDatabaseEventImpl
{
  private Int64 data;
}
public enum CellAlignment
{
  TopLeft = 1,
  TopCenter = 2,
  TopRight = 3,
  MiddleLeft = 4,
  MiddleCenter = 5,
  MiddleRight = 6,
  BottomLeft = 7,
  BottomCenter = 8,
  BottomRight = 9
}
[Flags]
public enum CellClass
{
  None = 0,
  Label = 1,
  Data = 2
}
public enum CellContentLayout
{
  /// <summary>
  /// The values are powers of two, but the enum has no [Flags] attribute. Combinations still work
  /// with | and &amp;, yet ToString prints a combined value as a bare number.
  /// </summary>
  Flow = 1,
  StackedHorizontal = 2,
  StackedVertical = 4
}
public enum CellContentTypes
{
  Unknown = 0,
  Value = 1,
  Field = 2,
  Block = 4
}
public enum CellEdgeMasks
{
  /// <summary>
  /// Bits go clockwise from the top: 1, 2, 4, 8. All four edges together are 15.
  /// </summary>
  TopMask = 1,
  RightMask = 2,
  BottomMask = 4,
  LeftMask = 8
}
public enum CellMargins
{
  /// <summary>
  /// The bit order differs from CellEdgeMasks: Left is 2 and Right is 8 here, where right is 2 and
  /// left is 8 there. Casting one enum to the other therefore swaps sides.
  /// </summary>
  Top = 1,
  Left = 2,
  Bottom = 4,
  Right = 8
}
public enum CellOption
{
  None = 0,
  InheritCellFormat = 1
}
public enum CellProperties
{
  Invalid = 0,
  DataType = 1,
  Alignment = 16,
  DataFormat = 2,
  Rotation = 4,
  Scale = 8,
  ContentColor = 32,
  TextStyle = 64,
  TextHeight = 128,
  AutoScale = 256,
  BackgroundColor = 512,
  MarginLeft = 1024,
  MarginTop = 2048,
  MarginRight = 4096,
  MarginBottom = 8192,
  ContentLayout = 16384,
  MergeAll = 32768,
  FlowDirBtoT = 65536,
  MarginHorzSpacing = 131072,
  MarginVertSpacing = 262144
}
public enum CellStates
{
  None = 0,
  ContentLocked = 1,
  ContentReadOnly = 2,
  Linked = 4,
  FormatLocked = 16,
  FormatReadOnly = 32,
  /// <summary>
  /// These two members are listed out of numeric order, filling bits 8 and 64 between the others.
  /// There is no bit 128 or higher.
  /// </summary>
  ContentModifiedAfterUpdate = 8,
  FormatModifiedAfterUpdate = 64
}
public enum CellType
{
  /// <summary>
  /// These are sequential codes 0 to 11, not bits, unlike the DataType enum below. Combining them
  /// with | produces a different member rather than a set.
  /// </summary>
  Unknown = 0,
  Integer = 1,
  Double = 2,
  CharPtr = 3,
  Point = 4,
  ObjectId = 5,
  HardOwnerId = 6,
  SoftOwnerId = 7,
  HardPtrId = 8,
  SoftPtrId = 9,
  Bool = 10,
  Vector = 11
}
[Teigha.Runtime.Wrapper("OdDbRasterImage::ClipBoundaryType")]
public enum ClipBoundaryType
{
  Invalid = 0,
  Rectangle = 1,
  Poly = 2
}
public enum CollisionType
{
  None = 0,
  Solid = 1
}
public enum ColumnType
{
  NoColumns = 0,
  StaticColumns = 1,
  DynamicColumns = 2
}
[Teigha.Runtime.Wrapper("OdDbHelix::ConstrainType")]
public enum ConstrainType
{
  TurnHeight = 0,
  Turns = 1,
  Height = 2
}
[Teigha.Runtime.Wrapper("OdDbMLeaderStyle::ContentType")]
public enum ContentType
{
  NoneContent = 0,
  BlockContent = 1,
  MTextContent = 2,
  ToleranceContent = 3
}
public enum DataLinkGetSourceContext
{
  Unknown = 0,
  Etransmit = 1,
  XrefManager = 2,
  FileWatcher = 3,
  Other = 4,
  /// <summary>
  /// The low members count 0 to 4, while this one sits at 256, well clear of that range.
  /// </summary>
  OrignalPath = 256
}
public enum DataLinkOption
{
  None = 0,
  Anonymous = 1,
  PersistCache = 2,
  DisableInLT = 4
}
public enum DataType
{
  Unknown = 0,
  Long = 1,
  Double = 2,
  String = 4,
  Date = 8,
  Point = 16,
  Point3d = 32,
  ObjectId = 64,
  Buffer = 128,
  Resbuf = 256,
  General = 512
}
public delegate void DatabaseIOEventHandler(object sender, DatabaseIOEventArgs e);
[Teigha.Runtime.Wrapper("OdDb::DeepCloneType")]
public enum DeepCloneType
{
  Copy = 0,
  Explode = 1,
  Block = 2,
  XrefBind = 3,
  SymbolTableMerge = 4,
  /// <summary>
  /// Value 5 is skipped, so Enum.IsDefined(typeof(DeepCloneType), 5) is false.
  /// </summary>
  Insert = 6,
  Wblock = 7,
  Objects = 8,
  XrefInsert = 9,
  InsertCopy = 10,
  WblockObjects = 11
}
public enum DefaultLightingType
{
  OneDistantLight = 0,
  TwoDistantLights = 1
}
[Teigha.Runtime.Wrapper("DimArrowFlags")]
public enum DimArrowFlag
{
  /// <summary>
  /// The values 0 and 1 are indices, not bit flags, despite the name.
  /// </summary>
  FirstArrow = 0,
  SecondArrow = 1
}
public enum DimensionCenterMarkType
{
  Mark = 0,
  Line = 1,
  None = 2
}
[Teigha.Runtime.Wrapper("OdDb::DragStatus")]
public enum DragStatus
{
  DragStart = 0,
  DragEnd = 1,
  DragAbort = 2
}
[Teigha.Runtime.Wrapper("OdDbMLeaderStyle::DrawLeaderOrderType")]
public enum DrawLeaderOrderType
{
  DrawLeaderHeadFirst = 0,
  DrawLeaderTailFirst = 1
}
[Teigha.Runtime.Wrapper("OdDbMLeaderStyle::DrawMLeaderOrderType")]
public enum DrawMLeaderOrderType
{
  DrawContentFirst = 0,
  DrawLeaderFirst = 1
}
[Teigha.Runtime.Wrapper("OdDb::DuplicateRecordCloning")]
public enum DuplicateRecordCloning
{
  /// <summary>
  /// The values are consecutive from 0 to 5, with NotApplicable as the default.
  /// </summary>
  NotApplicable = 0,
  Ignore = 1,
  Replace = 2,
  RefMangleName = 3,
  MangleName = 4,
  UnmangleName = 5
}
} // Teigha.DatabaseServices

namespace ATL
{
/// <summary>
/// The single Int64 covers 8 bytes, and Size pads the struct to 72. Code that embeds or copies it
/// relies on the 72-byte total, not on the field.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 72)]
internal struct CAtlComModule
{
  private Int64 data;
}
/// <summary>
/// Here Size equals the field's own 8 bytes, so the attribute adds no padding. The same holds for
/// every 8-byte record with an Int64 field that follows.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeRecord39
{
  private Int64 data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeRecord40
{
  private Int64 data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeRecord41
{
  private Int64 data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeRecord42
{
  private Int64 data;
}
[StructLayout(LayoutKind.Sequential, Size = 72)]
internal struct _ATL_OBJMAP_ENTRY30
{
  private Int64 data;
}
} // ATL

namespace Language
{
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct LanguageSupport
{
  private Int64 data;
}
} // Language

/// <summary>
/// The field is Int32, so alignment is 4 bytes. Size pads the struct to 592.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 592)]
internal struct _WIN32_FIND_DATAW
{
  private Int32 data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeRecord06
{
  private Int64 data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeRecord12
{
  private Int64 data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeRecord13
{
  private Int64 data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeRecord14
{
  private Int64 data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeRecord15
{
  private Int64 data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeRecord16
{
  private Int64 data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeRecord07
{
  private Int64 data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeRecord17
{
  private Int64 data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeRecord18
{
  private Int64 data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeRecord20
{
  private Int64 data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeRecord19
{
  private Int64 data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeRecord10
{
  private Int64 data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeRecord11
{
  private Int64 data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeRecord23
{
  private Int64 data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeRecord28
{
  private Int64 data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeRecord24
{
  private Int64 data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeRecord22
{
  private Int64 data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeRecord25
{
  private Int64 data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeRecord29
{
  private Int64 data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeRecord30
{
  private Int64 data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeRecord21
{
  private Int64 data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeRecord26
{
  private Int64 data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeRecord32
{
  private Int64 data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeRecord02
{
  private Int64 data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeRecord27
{
  private Int64 data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeRecord31
{
  private Int64 data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeRecord33
{
  private Int64 data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeRecord09
{
  private Int64 data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeRecord34
{
  private Int64 data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeRecord36
{
  private Int64 data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeRecord04
{
  private Int64 data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeRecord05
{
  private Int64 data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeRecord37
{
  private Int64 data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeRecord03
{
  private Int64 data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeRecord35
{
  private Int64 data;
}
/// <summary>
/// A GUID occupies 16 bytes, which is what Size reserves here.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct __s_GUID
{
  private Int32 data;
}
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct tagBITMAPINFOHEADER
{
  private Int32 data;
}
/// <summary>
/// 44 is the 40 bytes of tagBITMAPINFOHEADER above plus 4 more. Changing either size breaks that
/// relation.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 44)]
internal struct tagBITMAPINFO
{
  private Int32 data;
}
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct tagFORMATETC
{
  private Int64 data;
}
/// <summary>
/// Eight bytes fit two 32-bit values, so the Int32 field plus padding gives the full size.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct tagSIZE
{
  private Int32 data;
}
/// <summary>
/// The Int64 field gives 8-byte alignment, and Size reserves 48 bytes in total.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 48)]
internal struct _stat64i32
{
  private Int64 data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeRecord38
{
  private Int64 data;
}
/// <summary>
/// Size reserves 32 bytes behind an 8-aligned Int64 field.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct _com_error
{
  private Int64 data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeRecord01
{
  private Int64 data;
}
/// <summary>
/// These records use an Int32 field, so they align on 4 bytes and their sizes (20, 28, 36) need not
/// be multiples of 8.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct _s__RTTIClassHierarchyDescriptor
{
  private Int32 data;
}
[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct _s__RTTIBaseClassDescriptor2
{
  private Int32 data;
}
[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct _s__RTTICompleteObjectLocator2
{
  private Int32 data;
}
[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct _s__CatchableType
{
  private Int32 data;
}
[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct _s__ThrowInfo
{
  private Int32 data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeRecord08
{
  private Int64 data;
}
