/*
 * Licence mode enumeration built on SSIEnum, with integer codes for invalid, configured and
 * derived modes and a shared string table for display.
 */
using data.basictypes;
using System;

namespace data.enums
{
public class LicenceModeEnum: SSIEnum
{
    private new const long serialVersionUID = 1L;
    public new const int TYPE_INVALID = 0;
    public new const int CONFIGURED = 1;
    public new const int DERIVED = 2;
    private static readonly String[] stringRepresentation;
    public LicenceModeEnum()
    {
    }

    public LicenceModeEnum(Cardinal value) : base(value)
    {
    }
    /// <summary>
    /// DERIVED (2) marks the top of the code range 0..2.
    /// </summary>
    public override int getLastValue() => LicenceModeEnum.DERIVED;
    public override String[] getStringRepresentations() => stringRepresentation;
}
}
