namespace VarekartotekApplication
{
    /// <summary>
    /// One purchase or sale; the program only prints it through ToString.
    /// </summary>
    public interface Varebevaegelse
    {
    }
}
