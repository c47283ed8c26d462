/// <summary>
/// The region whose text the string table gives; NONE is the plain text.
/// </summary>
public enum eRegionCode
{
    NONE,
}
