/*
 * Declares static entry points into the native sx32w.dll library through platform invoke, with no
 * managed logic of its own. Nearly every function takes a caller-owned byte array named packet as
 * its first argument, so one buffer can carry native-side state from call to call. These
 * declarations impose no order of calls, so any sequence is left to the callers. Results come back
 * as a 16-bit return value and through ref, out or caller-allocated array parameters.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Sealed and given only a private constructor, so it serves purely as a holder of static externs
/// and is never instantiated.
/// </summary>
public sealed class SuperproNativeApi
{
    /// <summary>
    /// A byte array reaches native code as a pointer to its elements, so the native side has no
    /// length of its own for it; packetSize supplies that length.
    /// </summary>
    [DllImport("sx32w.dll", CharSet = CharSet.Ansi)]
    public static extern ushort RNBOsproFormatPacket(Byte[] packet, UInt32 packetSize);
    [DllImport("sx32w.dll", CharSet = CharSet.Ansi)]
    public static extern ushort RNBOsproInitialize(Byte[] packet);
    [DllImport("sx32w.dll", CharSet = CharSet.Ansi)]
    public static extern ushort RNBOsproFindFirstUnit(Byte[] packet, UInt16 developerID);
    [DllImport("sx32w.dll", CharSet = CharSet.Ansi)]
    public static extern ushort RNBOsproFindNextUnit(Byte[] packet);
    /// <summary>
    /// The ref parameter lets the native side write the word read at address into the caller's
    /// variable; ExtendedRead below also returns accessCode the same way.
    /// </summary>
    [DllImport("sx32w.dll", CharSet = CharSet.Ansi)]
    public static extern ushort RNBOsproRead(Byte[] packet, UInt16 address, ref UInt16 data);
    [DllImport("sx32w.dll", CharSet = CharSet.Ansi)]
    public static extern ushort RNBOsproExtendedRead(Byte[] packet, UInt16 address, ref UInt16 data, ref Byte accessCode);
    [DllImport("sx32w.dll", CharSet = CharSet.Ansi)]
    public static extern ushort RNBOsproWrite(byte[] packet, UInt16 writePassword, UInt16 address, UInt16 data, Byte accessCode);
    [DllImport("sx32w.dll", CharSet = CharSet.Ansi)]
    public static extern ushort RNBOsproOverwrite(Byte[] packet, UInt16 writePassword, UInt16 overwritePassword1, UInt16 overwritePassword2, UInt16 address, UInt16 data, Byte accessCode);
    [DllImport("sx32w.dll", CharSet = CharSet.Ansi)]
    public static extern ushort RNBOsproDecrement(Byte[] packet, UInt16 writePassword, UInt16 address);
    [DllImport("sx32w.dll", CharSet = CharSet.Ansi)]
    public static extern ushort RNBOsproActivate(Byte[] packet, UInt16 writePassword, UInt16 activatePassword1, UInt16 activatePassword2, UInt16 address);
    /// <summary>
    /// queryData and response are caller-allocated arrays seen natively only as pointers, so length
    /// is the only size passed and both arrays must be at least as long as the native side reads or
    /// writes; response32 comes back through ref.
    /// </summary>
    [DllImport("sx32w.dll", CharSet = CharSet.Ansi)]
    public static extern ushort RNBOsproQuery(Byte[] packet, UInt16 address, Byte[] queryData, Byte[] response, ref UInt32 response32, UInt16 length);
    [DllImport("sx32w.dll", CharSet = CharSet.Ansi)]
    public static extern ushort RNBOsproGetFullStatus(Byte[] packet);
    [DllImport("sx32w.dll", CharSet = CharSet.Ansi)]
    public static extern ushort RNBOsproGetVersion(Byte[] packet, ref Byte majVerion, ref Byte minVersion, ref Byte revision, ref Byte osDrvrType);
    [DllImport("sx32w.dll", CharSet = CharSet.Ansi)]
    public static extern ushort RNBOsproGetKeyType(Byte[] packet, ref Int32 keyFamily, ref Int32 formFactor, ref Int32 memUsed);
    /// <summary>
    /// The one function that takes no packet and returns nothing.
    /// </summary>
    [DllImport("sx32w.dll", CharSet = CharSet.Ansi)]
    public static extern void RNBOsproCleanup();
    /// <summary>
    /// out means the caller's value is not passed in; the native side must set hardLimit.
    /// </summary>
    [DllImport("sx32w.dll", CharSet = CharSet.Ansi)]
    public static extern ushort RNBOsproGetHardLimit(Byte[] packet, out UInt16 hardLimit);
    [DllImport("sx32w.dll", CharSet = CharSet.Ansi)]
    public static extern ushort RNBOsproGetSubLicense(Byte[] packet, ushort address);
    [DllImport("sx32w.dll", CharSet = CharSet.Ansi)]
    public static extern ushort RNBOsproReleaseLicense(Byte[] packet, ushort address, ref UInt16 numSubLic);
    /// <summary>
    /// LPStr marshals the string as a null-terminated ANSI copy for the duration of the call, so
    /// text cannot come back through it; GetContactServer below returns the name in a byte buffer
    /// with an explicit size instead.
    /// </summary>
    [DllImport("sx32w.dll", CharSet = CharSet.Ansi)]
    public static extern ushort RNBOsproSetContactServer(byte[] packet, [MarshalAs(UnmanagedType.LPStr)] string serverName);
    [DllImport("sx32w.dll", CharSet = CharSet.Ansi)]
    public static extern ushort RNBOsproGetContactServer(byte[] packet, byte[] serverNameBuffer, UInt32 serverNameBufferSize);
    /// <summary>
    /// Takes no packet; numServerInfo travels in both directions because it is passed by ref.
    /// </summary>
    [DllImport("sx32w.dll", CharSet = CharSet.Ansi)]
    public static extern ushort RNBOsproEnumServer(Int32 enumFlag, UInt16 developerID, byte[] nsproServerInfo, ref UInt16 numServerInfo);
    [DllImport("sx32w.dll", CharSet = CharSet.Ansi)]
    public static extern ushort RNBOsproGetKeyInfo(Byte[] packet,ushort developerID, ushort keyIndex, byte[] nsproMonitorInfo);
    /// <summary>
    /// Passes 32-bit identifiers and an explicit buffer size, whereas GetKeyInfo above hands over
    /// its buffer with no size at all.
    /// </summary>
    [DllImport("sx32w.dll", CharSet = CharSet.Ansi)]
    public static extern ushort RNBOsproGetKeyInfoEx(Byte[] packet, UInt32 developerID, UInt32 keyIndex, UInt32 subLicAddress, byte[] nsproMonitorInfoEx, UInt32 size);
    [DllImport("sx32w.dll", CharSet = CharSet.Ansi)]
    public static extern ushort RNBOsproSetProtocol(byte[] packet, Int32 protocol);
    [DllImport("sx32w.dll", CharSet = CharSet.Ansi)]
    public static extern ushort RNBOsproSetHeartBeat(Byte[] packet, Int32 heartBeatValue);
    [DllImport("sx32w.dll", CharSet = CharSet.Ansi)]
    public static extern ushort RNBOsproSetSharedLicense(Byte[] packet, ushort shareMainLic, ushort shareSubLic);
    [DllImport("sx32w.dll", CharSet = CharSet.Ansi)]
    public static extern ushort RNBOsproCheckTerminalService(Byte[] packet, Int32 termserv);
    [DllImport("sx32w.dll", CharSet = CharSet.Ansi)]
    public static extern ushort RNBOsproSetDeveloperCode(Byte[] packet, Byte[] devCode, UInt32 size);
    [DllImport("sx32w.dll", CharSet = CharSet.Ansi)]
    public static extern ushort RNBOsproSetConfigFile(byte[] packet, [MarshalAs(UnmanagedType.LPStr)]string cfgFileName);

    private SuperproNativeApi()
    {
    }
}
