/// <summary>
/// Internal class with no members, fields or behaviour.
/// </summary>
internal class EmptyMarker
{
}
