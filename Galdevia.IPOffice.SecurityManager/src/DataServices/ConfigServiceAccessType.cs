/*
 * Defines one flag set in two groups of bits: the low byte, 0x01 to 0x80, holds requested access
 * types, and bits 8 to 16 hold granted operational rights. Both groups can be combined with
 * bitwise OR in a single value.
 */
namespace Galdevia.IPOffice.SecurityManager.DataServices
{
    public enum ConfigServiceAccessType
    {
        // Access Types (request - service 1)
        ConfigReadAll       = 0x00000001,
        ConfigWriteAll      = 0x00000002,
        ConfigMerge         = 0x00000004,
        ConfigResetAll      = 0x00000008,
        ConfigRebootImmediate= 0x00000010,
        ConfigRebootFree    = 0x00000020,
        ConfigRebootTOD     = 0x00000040,
        ConfigReadAuditTrail= 0x00000080,

        // Operational rights (granted - service 2)
        ConfigOpRightNone           = 0x00000000,
        ConfigOpRightAdministrator  = 0x00000100,
        ConfigOpRightManager        = 0x00000200,
        ConfigOpRightOperator       = 0x00000400,
        ConfigOpRightReadOnly       = 0x00000800,
        ConfigOpRightUserGroupEdit  = 0x00001000,
        ConfigOpRightUserGroupAdmin = 0x00002000,
        ConfigOpRightDirAccountAdmin= 0x00004000,
        ConfigOpRightTimeAttendAdmin= 0x00008000,
        ConfigOpRightIcrUserRightsAdmin = 0x00010000,

        /// <summary>
        /// Covers bits 8 to 23, so ANDing a value with it keeps only the operational rights; for
        /// example, 0x0103 gives 0x0100.
        /// </summary>
        ConfigOpRightsMask          = 0x00FFFF00,
        ConfigMaxAccess             = 0x00FFFFFF,
    }
}
