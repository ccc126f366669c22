using System;

namespace CalmeVik.BRIMETEC.Common
{
    [Flags]
    public enum PlaySoundFlags
    {
         SND_SYNC = 0x0000, /* play synchronously (default) */
         SND_ASYNC = 0x0001, /* play asynchronously */
         SND_NODEFAULT = 0x0002, /* silence not default, if sound not found */
         SND_LOOP = 0x0008, /* loop the sound until next sndPlaySound */
         SND_NOSTOP = 0x0010, /* don't stop any currently playing sound */
         SND_NOWAIT = 0x00002000, /* don't wait if the driver is busy */
         SND_FILENAME = 0x00020000, /* name is file name */
         SND_RESOURCE = 0x00040004 /* name is resource name or atom */
    }
}
