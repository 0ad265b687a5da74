/*
 * Tests the pac8050W wrapper on the assumption that direction and output words are kept separately
 * per slot, so each test uses its own slots. Simulated input levels come from the PAC_I8050W_DI
 * variable, set through libc.
 */
using System.Runtime.InteropServices;
using Xunit;
using pac_i8050WNet;

namespace tests
{
    public class pac8050WTests
    {
        // Environment.SetEnvironmentVariable does not reach the native getenv on Linux.
        [DllImport("libc")]
        private static extern int setenv(string name, string value, int overwrite);

        [Fact]
        public void GetFirmwareVersion_ReadsModuleInSlot()
        {
            // The firmware version must be nonzero and identical for slots 0 and 7.
            Assert.NotEqual(0, pac8050W.GetFirmwareVersion(0));
            Assert.Equal(pac8050W.GetFirmwareVersion(0), pac8050W.GetFirmwareVersion(7));
        }

        [Fact]
        public void GetVersions_ReadNativeAndManaged()
        {
            Assert.Equal(0x0100, pac8050W.GetLibVersion());
            Assert.Equal(typeof(pac8050W).Assembly.GetName().Version.ToString(), pac8050W.GetNetVersion());
        }

        [Fact]
        public void UDIO_WriteConfig_16_IsReadBackPerSlot()
        {
            pac8050W.UDIO_WriteConfig_16(1, 0x00FF);
            pac8050W.UDIO_WriteConfig_16(2, 0xF00F);
            Assert.Equal(0x00FF, pac8050W.UDIO_ReadConfig_16(1));
            Assert.Equal(0xF00F, pac8050W.UDIO_ReadConfig_16(2));
        }

        [Fact]
        public void UDIO_WriteDO16_DrivesOnlyOutputChannels()
        {
            pac8050W.UDIO_WriteConfig_16(3, 0x00FF);
            pac8050W.UDIO_WriteConfig_16(4, 0xFFFF);
            pac8050W.UDIO_WriteDO16(3, 0x1255);
            pac8050W.UDIO_WriteDO16(4, 0x1234);
            // With direction 0x00FF, writing 0x1255 reads back as 0x0055 because only the low-byte
            // output channels keep their bits, while all-output slot 4 keeps the full 0x1234.
            Assert.Equal(0x0055, pac8050W.UDIO_ReadDO16(3));
            Assert.Equal(0x1234, pac8050W.UDIO_ReadDO16(4));
        }

        [Fact]
        public void UDIO_DI16_ReadsInputsAndOwnOutputs()
        {
            // The overwrite flag 1 replaces any earlier value, and the variable is set before any
            // input read.
            setenv("PAC_I8050W_DI", "F0F0", 1);
            pac8050W.UDIO_WriteConfig_16(5, 0x00FF);
            pac8050W.UDIO_WriteDO16(5, 0x0055);
            pac8050W.UDIO_WriteConfig_16(6, 0x0000);
            // Slot 5 reads its own driven 0x55 on the low-byte outputs and F0 from the variable on
            // the high-byte inputs, giving 0xF055. All-input slot 6 returns 0xF0F0 unchanged.
            Assert.Equal(0xF055, pac8050W.UDIO_DI16(5));
            Assert.Equal(0xF0F0, pac8050W.UDIO_DI16(6));
        }
    }
}
