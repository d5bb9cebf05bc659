/*
 * The icon a node shows (FORMATICON, FORMATPICTURE columns, stored as integers). The SyCB*
 * members are the calibration-block states: locked, flash, unlocked and their released forms.
 */
namespace SELRIREN.CRETA.Database.DbEntity.Enums
{
    public enum IconRevisionEnum
    {
        SyCBLock = 1,
        SyCBFlash = 2,
        SyCBUnlock = 3,
        SyCBFlashRel = 4,
        SyCBUnlockRel = 5
    }
}
