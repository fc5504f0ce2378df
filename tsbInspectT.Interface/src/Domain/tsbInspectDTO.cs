namespace tsbInspectT.Domain.DTOs
{
    /// <summary>
    /// Carries the same members as tsbInspect, so the profile maps them by name.
    /// </summary>
    public class tsbInspectDTO : tsbInspect
    {
    }
}
