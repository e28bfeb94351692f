namespace Galdevia.Sbcc.Encoders
{
    /// <summary>
    /// Where a call list lookup comes from; it stands in the switch argument of
    /// RetrieveCallListItem, which uses that only for tracing.
    /// </summary>
    public static class CallProcessingType
    {
        public const int CallListTables = 0;
    }
}
