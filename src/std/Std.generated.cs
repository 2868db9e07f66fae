/*
 * Declares opaque native value structs whose copy, assign and destroy operations are static
 * methods on raw pointers, each forwarding to a Module1 helper except EmptyValue's assignment.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace std {
    /// <summary>
    /// StructLayout fixes the size at 40 bytes despite the single declared field, so storage must
    /// span all 40; CopyFrom fills a from b.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size=40)] [DebugInfoInPDB] [NativeCppClass] [UnsafeValueType] [MiscellaneousBits(64)] internal struct OwnedValue { private long M_start; [SpecialName] public static unsafe void CopyFrom(OwnedValue* a, OwnedValue* b) { Module1.ConstructString(a, b); } [SpecialName] public static unsafe void Destroy(OwnedValue* a) { Module1.DestroyString(a); } }
    [NativeCppClass] [MiscellaneousBits(64)] [DebugInfoInPDB] internal struct PointerValue { [SpecialName] public static unsafe void CopyFrom(PointerValue* a, PointerValue* b) { Module1.CopyConstructPointerValue(a, b); } }
    [NativeCppClass] [DebugInfoInPDB] [MiscellaneousBits(64)] internal struct RecordValue { [SpecialName] public static unsafe void CopyFrom(RecordValue* a, RecordValue* b) { Module1.CopyConstructRecordValue(a, b); } }
    /// <summary>
    /// Assignment does nothing, since the struct declares no fields to copy.
    /// </summary>
    [DebugInfoInPDB] [NativeCppClass] [MiscellaneousBits(64)] internal struct EmptyValue { [SpecialName] public static unsafe void AssignFrom(EmptyValue* a, EmptyValue* b) { } }
}
