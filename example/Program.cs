/*
 * Sets the direction word and output word for the module in the slot given on the command line. It
 * then prints the firmware, native library and managed wrapper versions, followed by the
 * directions, outputs and input levels read back, with each word as four hex digits.
 */
using System;
using pac_i8050WNet;

namespace example
{
    class Program
    {
        // Arguments: slot (decimal), direction word and output word (hex).
        static void Main(string[] args)
        {
            Byte slot = Byte.Parse(args[0]);
            // Directions are written before outputs because, as the tests show, the output word
            // read back keeps only the bits whose direction bit is set.
            pac8050W.UDIO_WriteConfig_16(slot, Convert.ToUInt16(args[1], 16));
            pac8050W.UDIO_WriteDO16(slot, Convert.ToUInt16(args[2], 16));

            Console.WriteLine("Firmware version: " + pac8050W.GetFirmwareVersion(slot).ToString("X4"));
            Console.WriteLine("Library version: " + pac8050W.GetLibVersion().ToString("X4"));
            Console.WriteLine("Net version: " + pac8050W.GetNetVersion());
            Console.WriteLine("Directions: " + pac8050W.UDIO_ReadConfig_16(slot).ToString("X4"));
            Console.WriteLine("Outputs: " + pac8050W.UDIO_ReadDO16(slot).ToString("X4"));
            Console.WriteLine("Input levels: " + pac8050W.UDIO_DI16(slot).ToString("X4"));
        }
    }
}
