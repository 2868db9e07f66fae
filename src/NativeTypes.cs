/*
 * Declares the native types the mixed module passes around. Most are empty structs used only as
 * pointer targets, while a few structs near the end spell out fields that managed code reads and
 * writes. An empty C# struct has size 1, so pointers to these types serve only as typed handles: p
 * + 1 moves a single byte, and sizeof cannot size their real storage. The controller, model,
 * preset and Photoshop-control structs give the layout that Program and Module1 share.
 */
using System;
using OnOneUtilities;
using std;

// Native types of the mixed module: used through pointers, empty where nothing reads their fields.
internal struct _Aux_cont { } internal struct _EXCEPTION_POINTERS { } internal struct _s__ThrowInfo { } internal struct exception { }
internal struct HWND__ { } internal struct HINSTANCE__ { } internal enum _GET_FILEEX_INFO_LEVELS { } internal struct _WIN32_FIND_DATAW { }
internal struct _iobuf { } internal struct tagPROFILE { } internal struct tagPROFILEHEADER { } internal struct ios_base { }
internal struct aa { } internal struct ab { } internal struct z { } internal struct et { } internal struct _SYSTEMTIME { }
internal struct CFArrayCallBacks { } internal struct CFDictionaryKeyCallBacks { } internal struct CFDictionaryValueCallBacks { } internal struct CFRange { }
internal struct __CFAllocator { } internal struct __CFArray { } internal struct __CFBoolean { } internal struct __CFData { } internal struct __CFDictionary { }
internal struct __CFNumber { } internal struct __CFString { } internal struct __CFURL { }
internal struct tagPOINT { } internal struct tagRECT { } internal struct tagWINDOWPLACEMENT { } internal struct _OSVERSIONINFOA { }
internal struct Handle { } internal struct Token { } internal struct bj { } internal struct bk { } internal struct bm { } internal struct bn { } internal struct bo { }
internal struct ControlBlock { } internal struct FrameBlock { } internal struct fk { }
internal struct PSActionDescriptorProcs { } internal struct PSActionReferenceProcs { } internal struct ASZStringSuite { } internal struct PSActionControlProcs { }
internal struct PSAliasSuite { } internal struct PSHandleSuite2 { } internal struct PSUIHooksSuite1 { } internal struct PSBufferSuite1 { }
internal struct br { } internal struct bt { } internal struct ct { } internal struct cv { } internal struct cw { } internal struct de { } internal struct di { }
internal struct dk { } internal struct du { } internal struct dw { } internal struct ed { } internal struct ef { } internal struct eg { } internal struct ei { }
internal struct ej { } internal struct ek { } internal struct eu { } internal struct ez { } internal struct fd { } internal struct gk { } internal struct gl { }
internal struct gr { } internal struct gt { } internal struct gu { } internal struct gx { } internal struct hf { } internal struct hg { } internal struct hi { }
internal struct hj { } internal struct hn { } internal struct hs { } internal struct hu { } internal struct hy { } internal struct hz { }
/// <summary>
/// The nested _Node and const_iterator types let code name Outer._Node and hl.const_iterator as
/// pointer targets, as IncrementConstIterator and DecrementConstIterator do.
/// </summary>
internal struct bq { internal struct _Node { } } internal struct cu { internal struct _Node { } } internal struct dj { internal struct _Node { } }
internal struct dv { internal struct _Node { } } internal struct ee { internal struct _Node { } } internal struct eh { internal struct _Node { } }
internal struct gs { internal struct _Node { } } internal struct hh { internal struct _Node { } } internal struct hv { internal struct _Node { } }
internal struct hw { internal struct _Node { } } internal struct hl { internal struct const_iterator { } }
internal struct BridaTixConduitSession { } internal struct BridaTixPSImageCache { } internal struct BatchProgress { } internal struct BatchProgressObject { }
internal struct BatchResult { } internal struct BridaTixErrorDialogController { } internal struct OnOneErrorDialogController { }
internal struct PELTEVELArgList { } internal struct PELTEVELLaunchProxy { } internal struct PELTEVELMainApp { } internal struct PhotoTuneConduit { }
internal struct OPTunePresetModel { } internal struct ONOutlineDataSource { } internal struct OnOneAutoSizeHierListViewWrapper { }
internal struct OnOneNativeButton { } internal struct OnOneNativePopUpButton { } internal struct ONConduitProduct { }

// The C++/CLI start-up types.
internal struct Progress { internal enum State { Ready } }
internal class ThisModule { }
internal enum __enative_startup_state { __uninitialized }

namespace Localization { internal struct LanguageSupport { } }
namespace NativeInterop { internal struct NativeBuffer { } internal struct NativeStream { } internal struct NativeTable { } internal struct NativeNode { } internal struct NativeRecord48B { } }
namespace BridaTixUtils { internal struct CPUInfo { } }
namespace BridaTixPhotoshopUtils { internal struct WindowStuff { } }

// What the palette tells its controller (OnOneMessageHandler.HandleMessage's message).
internal enum PaletteMessage { Load = 1, Shown, SearchChanged, PresetSelected, EditWithChanged, EditModeChanged, FileFormatChanged, ColorSpaceChanged, BitDepthChanged, StackWithOriginalChanged, ApplyPreset, Open, Cancel, Help }

// The palette's controller: its message handler first, so that it is handed to the palette as one.
internal unsafe struct ZenmeVanController
{
	internal OnOneMessageHandler handler;
	/// <summary>
	/// Program passes this field's address, cast to Token*, to FreeEcHandle before it deletes the
	/// controller, so that call has to come first.
	/// </summary>
	internal IntPtr palette;
	internal ONConduitPresetDataSource* dataSource;
}

// The palette model: the choice first (GetPaletteModelState), then the options.
internal unsafe struct ZenmeVanModel
{
	/// <summary>
	/// State codes for the palette's outcome. A zeroed model holds 0, which is none of them, and
	/// Program launches Photoshop only for Opened or PresetApplied.
	/// </summary>
	internal const int Cancelled = 1, Opened = 2, PresetApplied = 3;
	internal int state;
	/// <summary>
	/// Program writes these six, in this order, as the decimal parameters -editWith=, -editMode=,
	/// -fileFormat=, -colorSpace=, -bitDepth= and -stackWithOriginal=.
	/// </summary>
	internal int editWith, editMode, fileFormat, colorSpace, bitDepth, stackWithOriginal;
	/// <summary>
	/// Read only when state is PresetApplied; Program then passes its text right after the six
	/// option parameters.
	/// </summary>
	internal __CFString* presetFile;
}

// The shipped presets in tree order: each category (a CFString), then its presets (CFDictionaries).
internal unsafe struct ONConduitPresetModel
{
	internal __CFArray* items;
}

// The rows of the preset tree: the model's items whose preset names match the filter.
internal unsafe struct ONConduitPresetDataSource
{
	internal ONConduitPresetModel* model;
	internal __CFArray* rows;
	internal __CFString* filter;
	/// <summary>
	/// An inline 256-byte buffer inside the struct. With a terminating NUL it holds at most 255
	/// characters.
	/// </summary>
	internal fixed sbyte text[256];
}

/// <summary>
/// Program passes &amp;control-&gt;path to LaunchApplication, so the path lives inline in the
/// control rather than behind a pointer.
/// </summary>
internal struct ONPhotoshopControl
{
	internal OwnedValue path;
	internal int status;
	internal byte found;
}
