using System.Resources;

class ResFinder
{
    /// <summary>
    /// Holds "BusyBar", not the MiraTix namespace used by the other files.
    /// </summary>
    public const string DefaultNamespace = "BusyBar";
}
