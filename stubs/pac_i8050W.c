/* Stand-in for the native pac_i8050W.dll, not the real driver: one 16-channel universal DIO
   module in each of slots 0 to 7; input levels come, as hex, from PAC_I8050W_DI. */
#include <stdlib.h>

#define SLOTS 8

static unsigned short directions[SLOTS], outputs[SLOTS];

unsigned short pac_i8050W_GetFirmwareVersion(unsigned char slot)
{
    return slot < SLOTS ? 0x0105 : 0;
}

unsigned short pac_i8050W_GetLibVersion(void)
{
    return 0x0100;
}

void pac_i8050W_UDIO_WriteConfig_16(unsigned char slot, unsigned short config)
{
    if (slot < SLOTS)
        directions[slot] = config;
}

unsigned short pac_i8050W_UDIO_ReadConfig_16(unsigned char slot)
{
    return slot < SLOTS ? directions[slot] : 0;
}

void pac_i8050W_UDIO_WriteDO16(unsigned char slot, unsigned short value)
{
    if (slot < SLOTS)
        outputs[slot] = value & directions[slot];
}

unsigned short pac_i8050W_UDIO_ReadDO16(unsigned char slot)
{
    return slot < SLOTS ? outputs[slot] : 0;
}

unsigned short pac_i8050W_UDIO_DI16(unsigned char slot)
{
    const char *level = getenv("PAC_I8050W_DI");
    if (slot >= SLOTS)
        return 0;
    return (outputs[slot] & directions[slot]) | ((level ? strtoul(level, NULL, 16) : 0) & ~directions[slot]);
}
