/*
 * Exposes static wrappers that pass each call unchanged to functions exported by the native
 * pac_i8050W.dll, through P/Invoke declarations kept in a private nested class. Callers give a
 * slot byte, and the output, input and configuration values cross as 16-bit UInt16 words. No state
 * is held on the managed side.
 */
using System;
using System.Runtime.InteropServices;

namespace pac_i8050WNet
{
    public class pac8050W
    {
        /// <summary>
        /// Keeps the extern declarations private so only the wrappers below reach the native entry
        /// points; EntryPoint fixes the exported symbol, so renaming a C# method here does not
        /// change what is looked up.
        /// </summary>
        private class NativeMethods
        {
            [DllImport("pac_i8050W.dll", EntryPoint = "pac_i8050W_GetFirmwareVersion")]
            public static extern UInt16 pac_i8050W_GetFirmwareVersion(Byte slot);

            [DllImport("pac_i8050W.dll", EntryPoint = "pac_i8050W_GetLibVersion")]
            public static extern UInt16 pac_i8050W_GetLibVersion();

            [DllImport("pac_i8050W.dll", EntryPoint = "pac_i8050W_UDIO_WriteDO16")]
            public static extern void pac_i8050W_UDIO_WriteDO16(Byte slot, UInt16 config);
            [DllImport("pac_i8050W.dll", EntryPoint = "pac_i8050W_UDIO_ReadDO16")]
            public static extern UInt16 pac_i8050W_UDIO_ReadDO16(Byte slot);
            [DllImport("pac_i8050W.dll", EntryPoint = "pac_i8050W_UDIO_DI16")]
            public static extern UInt16 pac_i8050W_UDIO_DI16(Byte slot);
            [DllImport("pac_i8050W.dll", EntryPoint = "pac_i8050W_UDIO_WriteConfig_16")]
            public static extern void pac_i8050W_UDIO_WriteConfig_16(Byte slot, UInt16 config);
            [DllImport("pac_i8050W.dll", EntryPoint = "pac_i8050W_UDIO_ReadConfig_16")]
            public static extern UInt16 pac_i8050W_UDIO_ReadConfig_16(Byte slot);
        }

        // GetFirmwareVersion
        public static UInt16 GetFirmwareVersion(Byte slot)
        {
            return NativeMethods.pac_i8050W_GetFirmwareVersion(slot);
        }

        // GetNetVersion
        public static string GetNetVersion()
        {
            // Reads the managed assembly's own version rather than calling native code, formatted
            // by Version.ToString as dot-separated numbers.
            return ( System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString() );
        }

        // GetLibVersion
        public static UInt16 GetLibVersion()
        {
            return NativeMethods.pac_i8050W_GetLibVersion();
        }

        // UDIO_WriteDO16
        public static void UDIO_WriteDO16(Byte slot, UInt16 config)
        {
            // Slot and the 16-bit word go to native code without any managed-side range check.
            NativeMethods.pac_i8050W_UDIO_WriteDO16(slot, config);
        }
        // UDIO_ReadDO16
        public static UInt16 UDIO_ReadDO16(Byte slot)
        {
            return NativeMethods.pac_i8050W_UDIO_ReadDO16(slot);
        }
        // UDIO_DI16
        public static UInt16 UDIO_DI16(Byte slot)
        {
            return NativeMethods.pac_i8050W_UDIO_DI16(slot);
        }
        // UDIO_WriteConfig_16
        public static void UDIO_WriteConfig_16(Byte slot, UInt16 config)
        {
            // Sends the configuration word unchanged; UDIO_ReadConfig_16 below reads a
            // configuration word back.
            NativeMethods.pac_i8050W_UDIO_WriteConfig_16(slot, config);
        }
        // UDIO_ReadConfig_16
        public static UInt16 UDIO_ReadConfig_16(Byte slot)
        {
            return NativeMethods.pac_i8050W_UDIO_ReadConfig_16(slot);
        }
    }
}
